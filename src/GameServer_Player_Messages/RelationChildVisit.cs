/*
 * Wraps a two-field FlatBuffers table with a ulong ChildID and a uint TargetPlayerID, viewed in
 * place over a ByteBuffer. Readers call GetRootAsRelationChildVisit and then the getters. Writers
 * call CreateRelationChildVisit, or call StartRelationChildVisit, the two Add methods and
 * EndRelationChildVisit in that order on one builder.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct RelationChildVisit : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationChildVisit GetRootAsRelationChildVisit(ByteBuffer _bb) { return GetRootAsRelationChildVisit(_bb, new RelationChildVisit()); }
  public static RelationChildVisit GetRootAsRelationChildVisit(ByteBuffer _bb, RelationChildVisit obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationChildVisit __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// ChildID is 8 bytes wide here, so it is read with GetUlong; GetUint would read only part of the
  /// value.
  /// </summary>
  public ulong ChildID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint TargetPlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<RelationChildVisit> CreateRelationChildVisit(FlatBufferBuilder builder,
      ulong ChildID = 0,
      uint TargetPlayerID = 0) {
    builder.StartObject(2);
    // The 8-byte ChildID is added before the 4-byte TargetPlayerID, so the builder aligns the
    // larger field first and adds less padding.
    RelationChildVisit.AddChildID(builder, ChildID);
    RelationChildVisit.AddTargetPlayerID(builder, TargetPlayerID);
    return RelationChildVisit.EndRelationChildVisit(builder);
  }

  public static void StartRelationChildVisit(FlatBufferBuilder builder) { builder.StartObject(2); }
  /// <summary>
  /// Writes slot 0 as a ulong to match the getter. A ChildID of 0 equals the default and is
  /// normally left out.
  /// </summary>
  public static void AddChildID(FlatBufferBuilder builder, ulong ChildID) { builder.AddUlong(0, ChildID, 0); }
  public static void AddTargetPlayerID(FlatBufferBuilder builder, uint TargetPlayerID) { builder.AddUint(1, TargetPlayerID, 0); }
  public static Offset<RelationChildVisit> EndRelationChildVisit(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationChildVisit>(o);
  }
};

};
