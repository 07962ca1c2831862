/*
 * Describes a reply table with a uint result code, optional GirlInfo and HeroInfo tables, a vector
 * of ItemInfo tables and a ushort VIPAward. Readers reach the nested tables through offsets stored
 * in the buffer, and each accessor returns a fresh view over it. Builders must create the item
 * tables, the item vector and the girl and hero tables before StartVIPAwardFinishReply, then add
 * the fields and call EndVIPAwardFinishReply.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1C22 to VIPAwardFinish.
public struct VIPAwardFinishReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static VIPAwardFinishReply GetRootAsVIPAwardFinishReply(ByteBuffer _bb) { return GetRootAsVIPAwardFinishReply(_bb, new VIPAwardFinishReply()); }
  public static VIPAwardFinishReply GetRootAsVIPAwardFinishReply(ByteBuffer _bb, VIPAwardFinishReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public VIPAwardFinishReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public GirlInfo? GotGirl { get { int o = __p.__offset(6); return o != 0 ? (GirlInfo?)(new GirlInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public HeroInfo? GotHero { get { int o = __p.__offset(8); return o != 0 ? (HeroInfo?)(new HeroInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// Element j is a 4-byte relative offset at vector start plus j*4, which __indirect follows to
  /// the ItemInfo table. j is not range-checked, so callers must keep it below ItemLength.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(10); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// A missing vector yields 0, so a loop bounded by ItemLength runs no times.
  /// </summary>
  public int ItemLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ushort VIPAward { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<VIPAwardFinishReply> CreateVIPAwardFinishReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<GirlInfo> GotGirlOffset = default(Offset<GirlInfo>),
      Offset<HeroInfo> GotHeroOffset = default(Offset<HeroInfo>),
      VectorOffset ItemOffset = default(VectorOffset),
      ushort VIPAward = 0) {
    // The offsets and the uint go in before VIPAward, so the two-byte field comes last and needs
    // less padding. The slot numbers, not this call order, decide where each field is read.
    builder.StartObject(5);
    VIPAwardFinishReply.AddItem(builder, ItemOffset);
    VIPAwardFinishReply.AddGotHero(builder, GotHeroOffset);
    VIPAwardFinishReply.AddGotGirl(builder, GotGirlOffset);
    VIPAwardFinishReply.AddRetCode(builder, RetCode);
    VIPAwardFinishReply.AddVIPAward(builder, VIPAward);
    return VIPAwardFinishReply.EndVIPAwardFinishReply(builder);
  }

  public static void StartVIPAwardFinishReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddGotGirl(FlatBufferBuilder builder, Offset<GirlInfo> GotGirlOffset) { builder.AddOffset(1, GotGirlOffset.Value, 0); }
  public static void AddGotHero(FlatBufferBuilder builder, Offset<HeroInfo> GotHeroOffset) { builder.AddOffset(2, GotHeroOffset.Value, 0); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(3, ItemOffset.Value, 0); }
  /// <summary>
  /// The builder writes back to front, so elements are pushed from last to first to leave data[0]
  /// at index 0. An empty array still produces a zero-length vector.
  /// </summary>
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddVIPAward(FlatBufferBuilder builder, ushort VIPAward) { builder.AddUshort(4, VIPAward, 0); }
  public static Offset<VIPAwardFinishReply> EndVIPAwardFinishReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<VIPAwardFinishReply>(o);
  }
};

}
