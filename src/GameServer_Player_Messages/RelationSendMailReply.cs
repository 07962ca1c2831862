/*
 * Carries the result of a send-mail request as a one-field FlatBuffers table holding only a return
 * code. Writers use CreateRelationSendMailReply or the Start, Add and End methods in that order.
 * Readers take the root of the received buffer and read RetCode.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1381 to RelationSendMail.
public struct RelationSendMailReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationSendMailReply GetRootAsRelationSendMailReply(ByteBuffer _bb) { return GetRootAsRelationSendMailReply(_bb, new RelationSendMailReply()); }
  /// <summary>
  /// The root offset at the buffer's Position is added to Position to locate the table.
  /// </summary>
  public static RelationSendMailReply GetRootAsRelationSendMailReply(ByteBuffer _bb, RelationSendMailReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationSendMailReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// With default builder settings a RetCode of 0 is not written, so an absent field and an
  /// explicit 0 read back the same.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<RelationSendMailReply> CreateRelationSendMailReply(FlatBufferBuilder builder,
      uint RetCode = 0) {
    builder.StartObject(1);
    RelationSendMailReply.AddRetCode(builder, RetCode);
    return RelationSendMailReply.EndRelationSendMailReply(builder);
  }

  public static void StartRelationSendMailReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static Offset<RelationSendMailReply> EndRelationSendMailReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationSendMailReply>(o);
  }
};

}
