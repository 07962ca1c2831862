/*
 * Reads and writes a shop reply table with a return code, two vectors of tables (ScoreInfo and
 * ShopItemInfo) and a 16-bit ShopType. Each getter looks up its vtable slot and returns zero, null
 * or length 0 when the field is absent. To build one, create the element tables, then the vectors
 * with CreateScoreVector and CreateShopItemVector, then call CreateGetShopReply. These nested
 * objects must be finished before the reply's StartObject.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1600 to GetShop.
public struct GetShopReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetShopReply GetRootAsGetShopReply(ByteBuffer _bb) { return GetRootAsGetShopReply(_bb, new GetShopReply()); }
  public static GetShopReply GetRootAsGetShopReply(ByteBuffer _bb, GetShopReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetShopReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot n lives at vtable offset 4 + 2n: RetCode is slot 0 at offset 4 and ShopType is slot 3 at
  /// offset 10. A RetCode of 0 equals the default passed to AddUint, so the builder skips it and it
  /// reads back here as 0.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ScoreInfo? Score(int j) { int o = __p.__offset(6); return o != 0 ? (ScoreInfo?)(new ScoreInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ScoreLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ShopItemInfo? ShopItem(int j) { int o = __p.__offset(8); return o != 0 ? (ShopItemInfo?)(new ShopItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ShopItemLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ushort ShopType { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetShopReply> CreateGetShopReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset ScoreOffset = default(VectorOffset),
      VectorOffset ShopItemOffset = default(VectorOffset),
      ushort ShopType = 0) {
    // The 4-byte offsets and RetCode are added before the 2-byte ShopType, which keeps alignment
    // padding down. The slot number inside each Add method, not this call order, decides where the
    // getters find a field.
    builder.StartObject(4);
    GetShopReply.AddShopItem(builder, ShopItemOffset);
    GetShopReply.AddScore(builder, ScoreOffset);
    GetShopReply.AddRetCode(builder, RetCode);
    GetShopReply.AddShopType(builder, ShopType);
    return GetShopReply.EndGetShopReply(builder);
  }

  public static void StartGetShopReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddScore(FlatBufferBuilder builder, VectorOffset ScoreOffset) { builder.AddOffset(1, ScoreOffset.Value, 0); }
  public static VectorOffset CreateScoreVector(FlatBufferBuilder builder, Offset<ScoreInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartScoreVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddShopItem(FlatBufferBuilder builder, VectorOffset ShopItemOffset) { builder.AddOffset(2, ShopItemOffset.Value, 0); }
  /// <summary>
  /// An empty data array still writes a vector of length 0, so ShopItemLength reads 0. Passing
  /// default(VectorOffset) to AddShopItem instead leaves slot 2 absent, which also reads as length
  /// 0.
  /// </summary>
  public static VectorOffset CreateShopItemVector(FlatBufferBuilder builder, Offset<ShopItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartShopItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddShopType(FlatBufferBuilder builder, ushort ShopType) { builder.AddUshort(3, ShopType, 0); }
  public static Offset<GetShopReply> EndGetShopReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetShopReply>(o);
  }
};

}
