/*
 * Describes one shop entry as a four-field FlatBuffers table: shop ID, item amount, price and
 * currency. Readers reach it through a parent list or as a buffer root, and get 0 for any field
 * that was not written. Writers open a four-slot table, add fields in any order, and close it to
 * get an offset that a parent vector can hold.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from GetShopReply.ShopItem.
public struct ShopItemInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ShopItemInfo GetRootAsShopItemInfo(ByteBuffer _bb) { return GetRootAsShopItemInfo(_bb, new ShopItemInfo()); }
  public static ShopItemInfo GetRootAsShopItemInfo(ByteBuffer _bb, ShopItemInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ShopItemInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint ShopID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// ItemAmount is the only signed field here and is read with GetInt, so negative amounts keep
  /// their sign.
  /// </summary>
  public int ItemAmount { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public uint Price { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Currency { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ShopItemInfo> CreateShopItemInfo(FlatBufferBuilder builder,
      uint ShopID = 0,
      int ItemAmount = 0,
      uint Price = 0,
      ushort Currency = 0) {
    builder.StartObject(4);
    // The three 4-byte fields go first and the 2-byte Currency last to keep padding low. Any field
    // passed as 0 is skipped entirely.
    ShopItemInfo.AddPrice(builder, Price);
    ShopItemInfo.AddItemAmount(builder, ItemAmount);
    ShopItemInfo.AddShopID(builder, ShopID);
    ShopItemInfo.AddCurrency(builder, Currency);
    return ShopItemInfo.EndShopItemInfo(builder);
  }

  public static void StartShopItemInfo(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddShopID(FlatBufferBuilder builder, uint ShopID) { builder.AddUint(0, ShopID, 0); }
  public static void AddItemAmount(FlatBufferBuilder builder, int ItemAmount) { builder.AddInt(1, ItemAmount, 0); }
  public static void AddPrice(FlatBufferBuilder builder, uint Price) { builder.AddUint(2, Price, 0); }
  public static void AddCurrency(FlatBufferBuilder builder, ushort Currency) { builder.AddUshort(3, Currency, 0); }
  public static Offset<ShopItemInfo> EndShopItemInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ShopItemInfo>(o);
  }
};

}
