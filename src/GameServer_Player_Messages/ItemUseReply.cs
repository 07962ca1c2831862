/*
 * Reads and builds the reply to an item use. It holds a RetCode, vectors of GirlInfo, HeroInfo,
 * ItemInfo and ItemUseResult tables, a single ItemInfo for ItemLeft and an optional PlayerInfo.
 * Vectors and sub-tables are written first, each yielding an offset; only then is the seven-slot
 * table opened and those offsets added. Readers call a Length property and then an indexer for
 * each element, and all of these resolve lazily inside the shared ByteBuffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1B00 to ItemUse.
public struct ItemUseReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ItemUseReply GetRootAsItemUseReply(ByteBuffer _bb) { return GetRootAsItemUseReply(_bb, new ItemUseReply()); }
  public static ItemUseReply GetRootAsItemUseReply(ByteBuffer _bb, ItemUseReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ItemUseReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The element at index j is found by taking the vector's data start from __vector, stepping j ×
  /// 4 bytes over the 32-bit offsets, and following the offset there with __indirect; for j = 2
  /// that is the data start + 8. j is not checked against GirlLength, so callers must keep 0 ≤ j
  /// &lt; GirlLength.
  /// </summary>
  public GirlInfo? Girl(int j) { int o = __p.__offset(6); return o != 0 ? (GirlInfo?)(new GirlInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// An absent vector reports length 0 rather than failing, so loops bounded by GirlLength simply
  /// do not run.
  /// </summary>
  public int GirlLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
  public HeroInfo? Hero(int j) { int o = __p.__offset(8); return o != 0 ? (HeroInfo?)(new HeroInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int HeroLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ItemInfo? ItemGot(int j) { int o = __p.__offset(10); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ItemGotLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// ItemGot is a vector read by index, but ItemLeft is one table reached through its own stored
  /// offset.
  /// </summary>
  public ItemInfo? ItemLeft { get { int o = __p.__offset(12); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ItemUseResult? OtherGot(int j) { int o = __p.__offset(14); return o != 0 ? (ItemUseResult?)(new ItemUseResult()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int OtherGotLength { get { int o = __p.__offset(14); return o != 0 ? __p.__vector_len(o) : 0; } }
  public PlayerInfo? Player { get { int o = __p.__offset(16); return o != 0 ? (PlayerInfo?)(new PlayerInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  /// <summary>
  /// Every VectorOffset and Offset argument must come from this same builder and be finished before
  /// this call. StartObject begins a new table, and the builder cannot nest table construction.
  /// </summary>
  public static Offset<ItemUseReply> CreateItemUseReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset GirlOffset = default(VectorOffset),
      VectorOffset HeroOffset = default(VectorOffset),
      VectorOffset ItemGotOffset = default(VectorOffset),
      Offset<ItemInfo> ItemLeftOffset = default(Offset<ItemInfo>),
      VectorOffset OtherGotOffset = default(VectorOffset),
      Offset<PlayerInfo> PlayerOffset = default(Offset<PlayerInfo>)) {
    builder.StartObject(7);
    ItemUseReply.AddPlayer(builder, PlayerOffset);
    ItemUseReply.AddOtherGot(builder, OtherGotOffset);
    ItemUseReply.AddItemLeft(builder, ItemLeftOffset);
    ItemUseReply.AddItemGot(builder, ItemGotOffset);
    ItemUseReply.AddHero(builder, HeroOffset);
    ItemUseReply.AddGirl(builder, GirlOffset);
    ItemUseReply.AddRetCode(builder, RetCode);
    return ItemUseReply.EndItemUseReply(builder);
  }

  public static void StartItemUseReply(FlatBufferBuilder builder) { builder.StartObject(7); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddGirl(FlatBufferBuilder builder, VectorOffset GirlOffset) { builder.AddOffset(1, GirlOffset.Value, 0); }
  /// <summary>
  /// The builder writes from the end of its buffer toward the front, so elements are added last to
  /// first; this leaves data[0] at index 0 for readers. The arguments 4, data.Length and 4 mean
  /// 4-byte elements, the element count and 4-byte alignment.
  /// </summary>
  public static VectorOffset CreateGirlVector(FlatBufferBuilder builder, Offset<GirlInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// After StartGirlVector, callers add exactly numElems offsets with builder.AddOffset, last
  /// element first, then call builder.EndVector to obtain the VectorOffset.
  /// </summary>
  public static void StartGirlVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddHero(FlatBufferBuilder builder, VectorOffset HeroOffset) { builder.AddOffset(2, HeroOffset.Value, 0); }
  public static VectorOffset CreateHeroVector(FlatBufferBuilder builder, Offset<HeroInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartHeroVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddItemGot(FlatBufferBuilder builder, VectorOffset ItemGotOffset) { builder.AddOffset(3, ItemGotOffset.Value, 0); }
  public static VectorOffset CreateItemGotVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartItemGotVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddItemLeft(FlatBufferBuilder builder, Offset<ItemInfo> ItemLeftOffset) { builder.AddOffset(4, ItemLeftOffset.Value, 0); }
  public static void AddOtherGot(FlatBufferBuilder builder, VectorOffset OtherGotOffset) { builder.AddOffset(5, OtherGotOffset.Value, 0); }
  public static VectorOffset CreateOtherGotVector(FlatBufferBuilder builder, Offset<ItemUseResult>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartOtherGotVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddPlayer(FlatBufferBuilder builder, Offset<PlayerInfo> PlayerOffset) { builder.AddOffset(6, PlayerOffset.Value, 0); }
  public static Offset<ItemUseReply> EndItemUseReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ItemUseReply>(o);
  }
};

}
