/*
 * Reads and writes the server's reply to a purchase as a FlatBuffers table with four fields: a
 * return code, a shop type, a vector of ItemInfo tables and a ShopItemInfo table. Readers use
 * ItemLength and Item(j) to walk the vector, and ShopItem returns null when it was not written.
 * Writers must build the ItemInfo tables, their vector and the ShopItemInfo table before
 * StartObject(4). They then add the fields and call End.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct PurchaseItemReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PurchaseItemReply GetRootAsPurchaseItemReply(ByteBuffer _bb) { return GetRootAsPurchaseItemReply(_bb, new PurchaseItemReply()); }
  public static PurchaseItemReply GetRootAsPurchaseItemReply(ByteBuffer _bb, PurchaseItemReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PurchaseItemReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort ShopType { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Element j lies j*4 bytes past the vector start, because each element is a 4-byte offset; for
  /// example, j = 3 is 12 bytes in. j must be below ItemLength.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// Returns 0 when no vector was written, so a loop from 0 to ItemLength does nothing for an
  /// absent vector.
  /// </summary>
  public int ItemLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ShopItemInfo? ShopItem { get { int o = __p.__offset(10); return o != 0 ? (ShopItemInfo?)(new ShopItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<PurchaseItemReply> CreatePurchaseItemReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort ShopType = 0,
      VectorOffset ItemOffset = default(VectorOffset),
      Offset<ShopItemInfo> ShopItemOffset = default(Offset<ShopItemInfo>)) {
    builder.StartObject(4);
    // The two 4-byte offsets go in first, then the 4-byte RetCode, and last the 2-byte ShopType,
    // so the narrowest field ends up at the end.
    PurchaseItemReply.AddShopItem(builder, ShopItemOffset);
    PurchaseItemReply.AddItem(builder, ItemOffset);
    PurchaseItemReply.AddRetCode(builder, RetCode);
    PurchaseItemReply.AddShopType(builder, ShopType);
    return PurchaseItemReply.EndPurchaseItemReply(builder);
  }

  public static void StartPurchaseItemReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddShopType(FlatBufferBuilder builder, ushort ShopType) { builder.AddUshort(1, ShopType, 0); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  /// <summary>
  /// Offsets are added from the last index down because the builder grows backwards, so data[0]
  /// becomes element 0 in the vector.
  /// </summary>
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static VectorOffset CreateItemVectorBlock(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddShopItem(FlatBufferBuilder builder, Offset<ShopItemInfo> ShopItemOffset) { builder.AddOffset(3, ShopItemOffset.Value, 0); }
  public static Offset<PurchaseItemReply> EndPurchaseItemReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PurchaseItemReply>(o);
  }
}


}
