/*
 * Wraps a one-field FlatBuffers table holding a ushort Reserved. It is read in place from a
 * ByteBuffer through GetRootAsRelationGetList, and written with CreateRelationGetList or with
 * StartRelationGetList, AddReserved and EndRelationGetList in that order on one builder.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct RelationGetList : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationGetList GetRootAsRelationGetList(ByteBuffer _bb) { return GetRootAsRelationGetList(_bb, new RelationGetList()); }
  public static RelationGetList GetRootAsRelationGetList(ByteBuffer _bb, RelationGetList obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationGetList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Reads vtable slot 0 as a ushort. A message built with the default 0 normally stores no field,
  /// and the getter then returns 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<RelationGetList> CreateRelationGetList(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    RelationGetList.AddReserved(builder, Reserved);
    return RelationGetList.EndRelationGetList(builder);
  }

  public static void StartRelationGetList(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<RelationGetList> EndRelationGetList(FlatBufferBuilder builder) {
    // EndObject closes the table opened by StartObject(1) and returns its builder offset, which is
    // needed to finish the buffer with this table as the root.
    int o = builder.EndObject();
    return new Offset<RelationGetList>(o);
  }
};

};
