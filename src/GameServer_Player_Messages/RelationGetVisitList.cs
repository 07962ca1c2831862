/*
 * Describes a request table whose only field is a 16-bit Reserved value. It is read with
 * GetRootAsRelationGetVisitList and written either with CreateRelationGetVisitList or with
 * StartRelationGetVisitList, AddReserved and EndRelationGetVisitList in that order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0371, sent by AG_TcpManager.SendRelationGetVisitList.
public struct RelationGetVisitList : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationGetVisitList GetRootAsRelationGetVisitList(ByteBuffer _bb) { return GetRootAsRelationGetVisitList(_bb, new RelationGetVisitList()); }
  public static RelationGetVisitList GetRootAsRelationGetVisitList(ByteBuffer _bb, RelationGetVisitList obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationGetVisitList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Reads as 0 both when the field is missing and when 0 was written, since the builder skips
  /// values equal to the default.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<RelationGetVisitList> CreateRelationGetVisitList(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    // A table with one reserved slot; the builder still writes a vtable even when no field ends up
    // stored.
    builder.StartObject(1);
    RelationGetVisitList.AddReserved(builder, Reserved);
    return RelationGetVisitList.EndRelationGetVisitList(builder);
  }

  public static void StartRelationGetVisitList(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<RelationGetVisitList> EndRelationGetVisitList(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationGetVisitList>(o);
  }
};

}
