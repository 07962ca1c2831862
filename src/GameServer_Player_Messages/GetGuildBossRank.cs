/*
 * Wraps one unsigned-integer field, BossID, in a FlatBuffers table. The static Create method, or
 * Start/Add/End called in that order, writes it into a FlatBufferBuilder. GetRoot plus the BossID
 * getter read it back straight from a received ByteBuffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0733, sent by AG_TcpManager.SendGetGuildBossRank.
public struct GetGuildBossRank : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetGuildBossRank GetRootAsGetGuildBossRank(ByteBuffer _bb) { return GetRootAsGetGuildBossRank(_bb, new GetGuildBossRank()); }
  /// <summary>
  /// The table start is the 32-bit offset stored at the buffer's current Position plus that
  /// Position, so Position must point at the start of the message.
  /// </summary>
  public static GetGuildBossRank GetRootAsGetGuildBossRank(ByteBuffer _bb, GetGuildBossRank obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetGuildBossRank __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint BossID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<GetGuildBossRank> CreateGetGuildBossRank(FlatBufferBuilder builder,
      uint BossID = 0) {
    builder.StartObject(1);
    GetGuildBossRank.AddBossID(builder, BossID);
    return GetGuildBossRank.EndGetGuildBossRank(builder);
  }

  public static void StartGetGuildBossRank(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A value equal to the default 0 is normally not written, and then reads back as 0 through the
  /// absent-slot path of the getter.
  /// </summary>
  public static void AddBossID(FlatBufferBuilder builder, uint BossID) { builder.AddUint(0, BossID, 0); }
  public static Offset<GetGuildBossRank> EndGetGuildBossRank(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetGuildBossRank>(o);
  }
};

}
