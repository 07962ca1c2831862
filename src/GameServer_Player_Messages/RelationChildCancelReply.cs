/*
 * Wraps a four-field FlatBuffers reply table with a ushort RetCode, a uint PlayerID, a uint
 * ChildID and a nested ItemInfo table. GetRootAsRelationChildCancelReply locates the root. The
 * scalar getters return 0 for absent fields, and Item returns null when no item was stored,
 * otherwise a new ItemInfo view over the same buffer. To write one, first end the ItemInfo table
 * on the builder, then pass its offset to CreateRelationChildCancelReply or use the Start, Add and
 * End methods in that order.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct RelationChildCancelReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationChildCancelReply GetRootAsRelationChildCancelReply(ByteBuffer _bb) { return GetRootAsRelationChildCancelReply(_bb, new RelationChildCancelReply()); }
  public static RelationChildCancelReply GetRootAsRelationChildCancelReply(ByteBuffer _bb, RelationChildCancelReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationChildCancelReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint PlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint ChildID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Vtable offset 10 is slot 3. __indirect adds the relative offset stored at the field's position
  /// to reach the child table.
  /// </summary>
  public ItemInfo? Item { get { int o = __p.__offset(10); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  /// <summary>
  /// Leaving ItemOffset at its default writes no item, and the reader's Item then comes back null.
  /// </summary>
  public static Offset<RelationChildCancelReply> CreateRelationChildCancelReply(FlatBufferBuilder builder,
      ushort RetCode = 0,
      uint PlayerID = 0,
      uint ChildID = 0,
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>)) {
    builder.StartObject(4);
    // The item offset and the two uint fields, all 4 bytes, go in before the 2-byte RetCode, so
    // the smaller value is placed last and less padding is needed.
    RelationChildCancelReply.AddItem(builder, ItemOffset);
    RelationChildCancelReply.AddChildID(builder, ChildID);
    RelationChildCancelReply.AddPlayerID(builder, PlayerID);
    RelationChildCancelReply.AddRetCode(builder, RetCode);
    return RelationChildCancelReply.EndRelationChildCancelReply(builder);
  }

  public static void StartRelationChildCancelReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, ushort RetCode) { builder.AddUshort(0, RetCode, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(1, PlayerID, 0); }
  public static void AddChildID(FlatBufferBuilder builder, uint ChildID) { builder.AddUint(2, ChildID, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(3, ItemOffset.Value, 0); }
  public static Offset<RelationChildCancelReply> EndRelationChildCancelReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationChildCancelReply>(o);
  }
};

};
