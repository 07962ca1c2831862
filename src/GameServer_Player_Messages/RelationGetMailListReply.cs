/*
 * Wraps a reply table holding a return code and a vector of RelationMailInfo tables. MailLength
 * reports how many entries exist, and Mail(j) builds a fresh RelationMailInfo view over the shared
 * ByteBuffer on each call. The RelationMailInfo tables and their vector must be completed on the
 * builder before StartRelationGetMailListReply opens this table.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1380 to RelationGetMailList.
public struct RelationGetMailListReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationGetMailListReply GetRootAsRelationGetMailListReply(ByteBuffer _bb) { return GetRootAsRelationGetMailListReply(_bb, new RelationGetMailListReply()); }
  public static RelationGetMailListReply GetRootAsRelationGetMailListReply(ByteBuffer _bb, RelationGetMailListReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationGetMailListReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Entry j is reached by reading the relative offset at the vector start plus 4*j and following
  /// it; for example, j=0 reads the first 4 bytes after the length prefix. Callers keep j below
  /// MailLength, and an absent vector gives null.
  /// </summary>
  public RelationMailInfo? Mail(int j) { int o = __p.__offset(6); return o != 0 ? (RelationMailInfo?)(new RelationMailInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int MailLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<RelationGetMailListReply> CreateRelationGetMailListReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset MailOffset = default(VectorOffset)) {
    builder.StartObject(2);
    RelationGetMailListReply.AddMail(builder, MailOffset);
    RelationGetMailListReply.AddRetCode(builder, RetCode);
    return RelationGetMailListReply.EndRelationGetMailListReply(builder);
  }

  public static void StartRelationGetMailListReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddMail(FlatBufferBuilder builder, VectorOffset MailOffset) { builder.AddOffset(1, MailOffset.Value, 0); }
  /// <summary>
  /// Elements are pushed from last to first because the builder writes toward the front of its
  /// buffer, which leaves data[0] first in reading order.
  /// </summary>
  public static VectorOffset CreateMailVector(FlatBufferBuilder builder, Offset<RelationMailInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartMailVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<RelationGetMailListReply> EndRelationGetMailListReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationGetMailListReply>(o);
  }
};

}
