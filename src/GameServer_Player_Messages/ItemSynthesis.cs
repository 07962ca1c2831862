/*
 * Reads and builds a two-field FlatBuffers table holding an item id and an amount. Readers wrap a
 * received ByteBuffer with GetRootAsItemSynthesis and read fields lazily from it. Writers either
 * call CreateItemSynthesis, or call StartItemSynthesis, the Add methods and EndItemSynthesis in
 * that order on one builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0B01, sent by AG_TcpManager.SendItemSynthesis.
public struct ItemSynthesis : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ItemSynthesis GetRootAsItemSynthesis(ByteBuffer _bb) { return GetRootAsItemSynthesis(_bb, new ItemSynthesis()); }
  /// <summary>
  /// The root is found by reading the 32-bit offset stored at the buffer's current Position and
  /// adding Position to it. Because obj is passed as a struct copy, only the returned value is
  /// positioned.
  /// </summary>
  public static ItemSynthesis GetRootAsItemSynthesis(ByteBuffer _bb, ItemSynthesis obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ItemSynthesis __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint ItemID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint ItemAmount { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<ItemSynthesis> CreateItemSynthesis(FlatBufferBuilder builder,
      uint ItemID = 0,
      uint ItemAmount = 0) {
    builder.StartObject(2);
    ItemSynthesis.AddItemAmount(builder, ItemAmount);
    ItemSynthesis.AddItemID(builder, ItemID);
    return ItemSynthesis.EndItemSynthesis(builder);
  }

  public static void StartItemSynthesis(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddItemID(FlatBufferBuilder builder, uint ItemID) { builder.AddUint(0, ItemID, 0); }
  public static void AddItemAmount(FlatBufferBuilder builder, uint ItemAmount) { builder.AddUint(1, ItemAmount, 0); }
  public static Offset<ItemSynthesis> EndItemSynthesis(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ItemSynthesis>(o);
  }
};

}
