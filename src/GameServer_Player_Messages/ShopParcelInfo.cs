/*
 * Describes one parcel offered by the shop as a three-field FlatBuffers table of parcel ID, valid
 * time and amount. Two reply types share it. Reading follows the vtable for each field and returns
 * 0 when a field is absent. Writing opens a three-slot table, adds the fields and closes it,
 * giving an offset for the parent reply.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from GetShopParcelReply.Parcel, PurchaseParcelReply.Parcel.
public struct ShopParcelInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ShopParcelInfo GetRootAsShopParcelInfo(ByteBuffer _bb) { return GetRootAsShopParcelInfo(_bb, new ShopParcelInfo()); }
  public static ShopParcelInfo GetRootAsShopParcelInfo(ByteBuffer _bb, ShopParcelInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ShopParcelInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint ParcelID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// ValidTime is the 8-byte field in vtable slot 1 at offset 6. It is returned as stored, with no
  /// conversion here.
  /// </summary>
  public ulong ValidTime { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort ParcelAmount { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ShopParcelInfo> CreateShopParcelInfo(FlatBufferBuilder builder,
      uint ParcelID = 0,
      ulong ValidTime = 0,
      ushort ParcelAmount = 0) {
    builder.StartObject(3);
    // The ulong goes in before the uint and ushort even though it sits in slot 1, so the builder
    // aligns to 8 bytes once at the start instead of padding between fields.
    ShopParcelInfo.AddValidTime(builder, ValidTime);
    ShopParcelInfo.AddParcelID(builder, ParcelID);
    ShopParcelInfo.AddParcelAmount(builder, ParcelAmount);
    return ShopParcelInfo.EndShopParcelInfo(builder);
  }

  public static void StartShopParcelInfo(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddParcelID(FlatBufferBuilder builder, uint ParcelID) { builder.AddUint(0, ParcelID, 0); }
  public static void AddValidTime(FlatBufferBuilder builder, ulong ValidTime) { builder.AddUlong(1, ValidTime, 0); }
  public static void AddParcelAmount(FlatBufferBuilder builder, ushort ParcelAmount) { builder.AddUshort(2, ParcelAmount, 0); }
  public static Offset<ShopParcelInfo> EndShopParcelInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ShopParcelInfo>(o);
  }
};

}
