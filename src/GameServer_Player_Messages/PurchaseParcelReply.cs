/*
 * Reports a parcel purchase: a result code, a diamond count, a vector of ItemInfo tables and one
 * ShopParcelInfo table. Writers build each ItemInfo, pack their offsets with CreateItemVector and
 * build the parcel; only then do they open this table with CreatePurchaseParcelReply or the Start,
 * Add and End calls. Readers get the root, then walk the items from 0 to ItemLength − 1 with
 * Item(j).
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1603 to PurchaseParcel.
public struct PurchaseParcelReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PurchaseParcelReply GetRootAsPurchaseParcelReply(ByteBuffer _bb) { return GetRootAsPurchaseParcelReply(_bb, new PurchaseParcelReply()); }
  public static PurchaseParcelReply GetRootAsPurchaseParcelReply(ByteBuffer _bb, PurchaseParcelReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PurchaseParcelReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong Diamond { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// Finds the vector's first element, steps j × 4 bytes over 4-byte offsets and follows the offset
  /// found there; for j = 2 that is element start + 8. j must lie between 0 and ItemLength − 1, and
  /// the result is null only when the vector field is absent.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ItemLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ShopParcelInfo? Parcel { get { int o = __p.__offset(10); return o != 0 ? (ShopParcelInfo?)(new ShopParcelInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<PurchaseParcelReply> CreatePurchaseParcelReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong Diamond = 0,
      VectorOffset ItemOffset = default(VectorOffset),
      Offset<ShopParcelInfo> ParcelOffset = default(Offset<ShopParcelInfo>)) {
    builder.StartObject(4);
    PurchaseParcelReply.AddDiamond(builder, Diamond);
    PurchaseParcelReply.AddParcel(builder, ParcelOffset);
    PurchaseParcelReply.AddItem(builder, ItemOffset);
    PurchaseParcelReply.AddRetCode(builder, RetCode);
    return PurchaseParcelReply.EndPurchaseParcelReply(builder);
  }

  public static void StartPurchaseParcelReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddDiamond(FlatBufferBuilder builder, ulong Diamond) { builder.AddUlong(1, Diamond, 0); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  /// <summary>
  /// The builder fills its buffer from the end backward, so the loop adds data from last to first,
  /// which leaves data[0] as element 0; StartVector takes a 4-byte element size, the count and a
  /// 4-byte alignment.
  /// </summary>
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddParcel(FlatBufferBuilder builder, Offset<ShopParcelInfo> ParcelOffset) { builder.AddOffset(3, ParcelOffset.Value, 0); }
  public static Offset<PurchaseParcelReply> EndPurchaseParcelReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PurchaseParcelReply>(o);
  }
};

}
