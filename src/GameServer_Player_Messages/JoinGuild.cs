/*
 * Reads and builds a one-field table holding a guild id as an unsigned 32-bit value.
 * CreateJoinGuild is the one-call form of StartJoinGuild, AddGuildID and EndJoinGuild.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0702, sent by AG_TcpManager.SendJoinGuild.
public struct JoinGuild : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static JoinGuild GetRootAsJoinGuild(ByteBuffer _bb) { return GetRootAsJoinGuild(_bb, new JoinGuild()); }
  public static JoinGuild GetRootAsJoinGuild(ByteBuffer _bb, JoinGuild obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public JoinGuild __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A GuildID of 0 equals the default passed to AddUint, so it is not written unless the builder
  /// forces defaults, yet it still reads back as 0 here. Readers therefore cannot tell an omitted
  /// id from id 0.
  /// </summary>
  public uint GuildID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<JoinGuild> CreateJoinGuild(FlatBufferBuilder builder,
      uint GuildID = 0) {
    builder.StartObject(1);
    JoinGuild.AddGuildID(builder, GuildID);
    return JoinGuild.EndJoinGuild(builder);
  }

  public static void StartJoinGuild(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddGuildID(FlatBufferBuilder builder, uint GuildID) { builder.AddUint(0, GuildID, 0); }
  public static Offset<JoinGuild> EndJoinGuild(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<JoinGuild>(o);
  }
};

}
