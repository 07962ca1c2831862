/*
 * Carries a uint PlayerID in slot 0 and a ushort Approve value in slot 1 of a FlatBuffers table.
 * It is built with CreateCheckJoinGuild, or with StartCheckJoinGuild, the Add calls in any order
 * and then EndCheckJoinGuild. It is read back after GetRootAsCheckJoinGuild through properties
 * that return 0 for missing fields.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0709, sent by AG_TcpManager.SendCheckJoinGuild.
public struct CheckJoinGuild : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CheckJoinGuild GetRootAsCheckJoinGuild(ByteBuffer _bb) { return GetRootAsCheckJoinGuild(_bb, new CheckJoinGuild()); }
  public static CheckJoinGuild GetRootAsCheckJoinGuild(ByteBuffer _bb, CheckJoinGuild obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CheckJoinGuild __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// __offset(4) is vtable slot 0 and returns 0 when the field is absent. AddPlayerID leaves out a
  /// 0 by default, so a stored 0 and a missing field read the same.
  /// </summary>
  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Approve { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<CheckJoinGuild> CreateCheckJoinGuild(FlatBufferBuilder builder,
      uint PlayerID = 0,
      ushort Approve = 0) {
    builder.StartObject(2);
    CheckJoinGuild.AddPlayerID(builder, PlayerID);
    CheckJoinGuild.AddApprove(builder, Approve);
    return CheckJoinGuild.EndCheckJoinGuild(builder);
  }

  public static void StartCheckJoinGuild(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static void AddApprove(FlatBufferBuilder builder, ushort Approve) { builder.AddUshort(1, Approve, 0); }
  public static Offset<CheckJoinGuild> EndCheckJoinGuild(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CheckJoinGuild>(o);
  }
};

}
