/*
 * Reads and builds a three-field table of unsigned 32-bit values: item id, amount and target id.
 * The fields live in numbered slots 0 to 2, and each getter maps its slot to a vtable entry and
 * falls back to 0 when that entry is missing.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0B00, sent by AG_TcpManager.SendItemUse.
public struct ItemUse : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ItemUse GetRootAsItemUse(ByteBuffer _bb) { return GetRootAsItemUse(_bb, new ItemUse()); }
  public static ItemUse GetRootAsItemUse(ByteBuffer _bb, ItemUse obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ItemUse __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable entries start at byte 4 and are 2 bytes apart, so slot 0 is at 4, slot 1 at 6 and slot
  /// 2 at 8. A zero result from __offset means the writer omitted the field.
  /// </summary>
  public uint ItemID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint ItemAmount { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint TargetID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<ItemUse> CreateItemUse(FlatBufferBuilder builder,
      uint ItemID = 0,
      uint ItemAmount = 0,
      uint TargetID = 0) {
    // The order of the Add calls does not change the layout readers see, because each Add names
    // its slot explicitly.
    builder.StartObject(3);
    ItemUse.AddTargetID(builder, TargetID);
    ItemUse.AddItemAmount(builder, ItemAmount);
    ItemUse.AddItemID(builder, ItemID);
    return ItemUse.EndItemUse(builder);
  }

  public static void StartItemUse(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddItemID(FlatBufferBuilder builder, uint ItemID) { builder.AddUint(0, ItemID, 0); }
  public static void AddItemAmount(FlatBufferBuilder builder, uint ItemAmount) { builder.AddUint(1, ItemAmount, 0); }
  public static void AddTargetID(FlatBufferBuilder builder, uint TargetID) { builder.AddUint(2, TargetID, 0); }
  public static Offset<ItemUse> EndItemUse(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ItemUse>(o);
  }
};

}
