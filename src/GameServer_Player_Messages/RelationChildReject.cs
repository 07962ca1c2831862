/*
 * Wraps a one-field FlatBuffers table that carries a uint PlayerID over a ByteBuffer. Reading goes
 * through GetRootAsRelationChildReject and the PlayerID getter. Writing goes through
 * CreateRelationChildReject, or through StartRelationChildReject, AddPlayerID and
 * EndRelationChildReject in that order on one builder.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct RelationChildReject : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationChildReject GetRootAsRelationChildReject(ByteBuffer _bb) { return GetRootAsRelationChildReject(_bb, new RelationChildReject()); }
  public static RelationChildReject GetRootAsRelationChildReject(ByteBuffer _bb, RelationChildReject obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationChildReject __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Returns 0 both for a stored 0 and for a missing slot 0, so a 0 result cannot tell the two
  /// apart.
  /// </summary>
  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<RelationChildReject> CreateRelationChildReject(FlatBufferBuilder builder,
      uint PlayerID = 0) {
    builder.StartObject(1);
    RelationChildReject.AddPlayerID(builder, PlayerID);
    return RelationChildReject.EndRelationChildReject(builder);
  }

  public static void StartRelationChildReject(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  /// <summary>
  /// EndObject writes the vtable and returns the table's position in the builder. That offset is
  /// what a caller passes to the builder's Finish or to a parent table.
  /// </summary>
  public static Offset<RelationChildReject> EndRelationChildReject(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationChildReject>(o);
  }
};

};
