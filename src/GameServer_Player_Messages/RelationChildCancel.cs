/*
 * Wraps a one-field FlatBuffers table holding a uint PlayerID over a ByteBuffer.
 * GetRootAsRelationChildCancel points the struct at the root table, and PlayerID reads vtable slot
 * 0. To write one, call CreateRelationChildCancel, or call StartRelationChildCancel, AddPlayerID
 * and EndRelationChildCancel in that order.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct RelationChildCancel : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationChildCancel GetRootAsRelationChildCancel(ByteBuffer _bb) { return GetRootAsRelationChildCancel(_bb, new RelationChildCancel()); }
  /// <summary>
  /// The int at Position is the root table's offset from Position. The argument is a struct copy,
  /// so use the returned value.
  /// </summary>
  public static RelationChildCancel GetRootAsRelationChildCancel(ByteBuffer _bb, RelationChildCancel obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationChildCancel __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<RelationChildCancel> CreateRelationChildCancel(FlatBufferBuilder builder,
      uint PlayerID = 0) {
    builder.StartObject(1);
    RelationChildCancel.AddPlayerID(builder, PlayerID);
    return RelationChildCancel.EndRelationChildCancel(builder);
  }

  public static void StartRelationChildCancel(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A PlayerID of 0 equals the default and is normally left out of the buffer; readers still see
  /// it as 0.
  /// </summary>
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static Offset<RelationChildCancel> EndRelationChildCancel(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationChildCancel>(o);
  }
};

};
