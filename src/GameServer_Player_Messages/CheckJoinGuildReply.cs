/*
 * Holds a single uint result code in slot 0 of a FlatBuffers table. It is decoded from the reply
 * buffer through GetRootAsCheckJoinGuildReply and built with CreateCheckJoinGuildReply or the
 * Start, AddRetCode and End calls.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1709 to CheckJoinGuild.
public struct CheckJoinGuildReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CheckJoinGuildReply GetRootAsCheckJoinGuildReply(ByteBuffer _bb) { return GetRootAsCheckJoinGuildReply(_bb, new CheckJoinGuildReply()); }
  public static CheckJoinGuildReply GetRootAsCheckJoinGuildReply(ByteBuffer _bb, CheckJoinGuildReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CheckJoinGuildReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A reply whose result code is 0 carries no field, because AddRetCode drops a value equal to the
  /// default 0; the getter then returns 0 through the absent-field branch.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<CheckJoinGuildReply> CreateCheckJoinGuildReply(FlatBufferBuilder builder,
      uint RetCode = 0) {
    // StartObject(1) sizes the vtable for exactly one slot, the one AddRetCode uses.
    builder.StartObject(1);
    CheckJoinGuildReply.AddRetCode(builder, RetCode);
    return CheckJoinGuildReply.EndCheckJoinGuildReply(builder);
  }

  public static void StartCheckJoinGuildReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static Offset<CheckJoinGuildReply> EndCheckJoinGuildReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CheckJoinGuildReply>(o);
  }
};

}
