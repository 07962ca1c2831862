/*
 * Reads and builds a one-field reply table that carries only an unsigned 32-bit RetCode.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1702 to JoinGuild.
public struct JoinGuildReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static JoinGuildReply GetRootAsJoinGuildReply(ByteBuffer _bb) { return GetRootAsJoinGuildReply(_bb, new JoinGuildReply()); }
  /// <summary>
  /// Reading starts at the root offset found at the buffer's Position, so Position must point at
  /// the first byte of the FlatBuffers data.
  /// </summary>
  public static JoinGuildReply GetRootAsJoinGuildReply(ByteBuffer _bb, JoinGuildReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public JoinGuildReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<JoinGuildReply> CreateJoinGuildReply(FlatBufferBuilder builder,
      uint RetCode = 0) {
    // StartObject(1) reserves a single vtable slot, index 0, which is the one AddRetCode fills.
    builder.StartObject(1);
    JoinGuildReply.AddRetCode(builder, RetCode);
    return JoinGuildReply.EndJoinGuildReply(builder);
  }

  public static void StartJoinGuildReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static Offset<JoinGuildReply> EndJoinGuildReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<JoinGuildReply>(o);
  }
};

}
