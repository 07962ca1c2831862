/*
 * Wraps a reply table holding a return code and a vector of RelationInfo tables. RelationLength
 * gives the vector length, and each Relation(j) call returns one RelationInfo view that shares
 * this reply's ByteBuffer. Building requires every RelationInfo, and then the vector, to be
 * finished before StartRelationGetListReply. After that, the vector offset and RetCode are added
 * and the table is ended.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1370 to RelationGetList.
public struct RelationGetListReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationGetListReply GetRootAsRelationGetListReply(ByteBuffer _bb) { return GetRootAsRelationGetListReply(_bb, new RelationGetListReply()); }
  public static RelationGetListReply GetRootAsRelationGetListReply(ByteBuffer _bb, RelationGetListReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationGetListReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The accessor follows the 4-byte relative offset found at the vector start plus 4*j. Valid j
  /// runs from 0 to RelationLength minus 1, and null comes back only when the vector field itself
  /// is absent.
  /// </summary>
  public RelationInfo? Relation(int j) { int o = __p.__offset(6); return o != 0 ? (RelationInfo?)(new RelationInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int RelationLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<RelationGetListReply> CreateRelationGetListReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset RelationOffset = default(VectorOffset)) {
    builder.StartObject(2);
    RelationGetListReply.AddRelation(builder, RelationOffset);
    RelationGetListReply.AddRetCode(builder, RetCode);
    return RelationGetListReply.EndRelationGetListReply(builder);
  }

  public static void StartRelationGetListReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddRelation(FlatBufferBuilder builder, VectorOffset RelationOffset) { builder.AddOffset(1, RelationOffset.Value, 0); }
  public static VectorOffset CreateRelationVector(FlatBufferBuilder builder, Offset<RelationInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// After StartRelationVector, the caller adds each element offset in reverse order and then calls
  /// the builder's EndVector to get the VectorOffset.
  /// </summary>
  public static void StartRelationVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<RelationGetListReply> EndRelationGetListReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationGetListReply>(o);
  }
};

}
