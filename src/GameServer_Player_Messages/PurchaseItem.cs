/*
 * Reads and writes a FlatBuffers table for a purchase request with two scalar fields, a ushort
 * ShopType and a uint ShopID. Writers use CreatePurchaseItem or the Start, Add and End calls, and
 * readers wrap the received buffer with GetRoot.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct PurchaseItem : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PurchaseItem GetRootAsPurchaseItem(ByteBuffer _bb) { return GetRootAsPurchaseItem(_bb, new PurchaseItem()); }
  public static PurchaseItem GetRootAsPurchaseItem(ByteBuffer _bb, PurchaseItem obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PurchaseItem __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// ShopType sits in slot 0, read through vtable offset 4. A missing field reads as 0.
  /// </summary>
  public ushort ShopType { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint ShopID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<PurchaseItem> CreatePurchaseItem(FlatBufferBuilder builder,
      ushort ShopType = 0,
      uint ShopID = 0) {
    builder.StartObject(2);
    // ShopID (4 bytes) is added before ShopType (2 bytes) even though ShopType holds slot 0, which
    // places the wider field first.
    PurchaseItem.AddShopID(builder, ShopID);
    PurchaseItem.AddShopType(builder, ShopType);
    return PurchaseItem.EndPurchaseItem(builder);
  }

  public static void StartPurchaseItem(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddShopType(FlatBufferBuilder builder, ushort ShopType) { builder.AddUshort(0, ShopType, 0); }
  public static void AddShopID(FlatBufferBuilder builder, uint ShopID) { builder.AddUint(1, ShopID, 0); }
  public static Offset<PurchaseItem> EndPurchaseItem(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PurchaseItem>(o);
  }
}


}
