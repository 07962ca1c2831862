/*
 * Wraps a two-field FlatBuffers table carrying a uint PlayerID and a uint GirlID, viewed in place
 * over a ByteBuffer. GetRootAsRelationChildApprove locates the root table, and the getters read
 * each field through its vtable slot. To build one, call CreateRelationChildApprove, or call
 * StartRelationChildApprove, the two Add methods and EndRelationChildApprove on the same builder
 * in that order.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct RelationChildApprove : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationChildApprove GetRootAsRelationChildApprove(ByteBuffer _bb) { return GetRootAsRelationChildApprove(_bb, new RelationChildApprove()); }
  public static RelationChildApprove GetRootAsRelationChildApprove(ByteBuffer _bb, RelationChildApprove obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationChildApprove __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Vtable offset 6 is slot 1, matching the slot index in AddGirlID. An absent field reads as 0,
  /// so a stored 0 and a missing field look the same.
  /// </summary>
  public uint GirlID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<RelationChildApprove> CreateRelationChildApprove(FlatBufferBuilder builder,
      uint PlayerID = 0,
      uint GirlID = 0) {
    builder.StartObject(2);
    // GirlID goes in before PlayerID. Both are 4 bytes, so the order does not affect padding, and
    // the slot numbers, not the call order, decide where readers find each field.
    RelationChildApprove.AddGirlID(builder, GirlID);
    RelationChildApprove.AddPlayerID(builder, PlayerID);
    return RelationChildApprove.EndRelationChildApprove(builder);
  }

  public static void StartRelationChildApprove(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static void AddGirlID(FlatBufferBuilder builder, uint GirlID) { builder.AddUint(1, GirlID, 0); }
  public static Offset<RelationChildApprove> EndRelationChildApprove(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationChildApprove>(o);
  }
};

};
