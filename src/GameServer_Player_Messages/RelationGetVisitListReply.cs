/*
 * Wraps a reply table holding a return code and a vector of ChildVisitInfo tables. VisitLength
 * gives the entry count, and each Visit(j) call returns one ChildVisitInfo view reading from the
 * same ByteBuffer. To build it, every ChildVisitInfo and then the vector must be finished before
 * StartRelationGetVisitListReply, because tables cannot be nested while one is open on the
 * builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1371 to RelationGetVisitList.
public struct RelationGetVisitListReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationGetVisitListReply GetRootAsRelationGetVisitListReply(ByteBuffer _bb) { return GetRootAsRelationGetVisitListReply(_bb, new RelationGetVisitListReply()); }
  public static RelationGetVisitListReply GetRootAsRelationGetVisitListReply(ByteBuffer _bb, RelationGetVisitListReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationGetVisitListReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The element's relative offset is read at the vector start plus 4*j, and __indirect turns it
  /// into the table position; j=3, for example, reads 12 bytes in. j must stay below VisitLength,
  /// and null means the vector field was never written.
  /// </summary>
  public ChildVisitInfo? Visit(int j) { int o = __p.__offset(6); return o != 0 ? (ChildVisitInfo?)(new ChildVisitInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int VisitLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<RelationGetVisitListReply> CreateRelationGetVisitListReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset VisitOffset = default(VectorOffset)) {
    builder.StartObject(2);
    RelationGetVisitListReply.AddVisit(builder, VisitOffset);
    RelationGetVisitListReply.AddRetCode(builder, RetCode);
    return RelationGetVisitListReply.EndRelationGetVisitListReply(builder);
  }

  public static void StartRelationGetVisitListReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddVisit(FlatBufferBuilder builder, VectorOffset VisitOffset) { builder.AddOffset(1, VisitOffset.Value, 0); }
  /// <summary>
  /// Looping from the last index to 0 is needed because the builder prepends, so the final layout
  /// keeps the array's original order.
  /// </summary>
  public static VectorOffset CreateVisitVector(FlatBufferBuilder builder, Offset<ChildVisitInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartVisitVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<RelationGetVisitListReply> EndRelationGetVisitListReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationGetVisitListReply>(o);
  }
};

}
