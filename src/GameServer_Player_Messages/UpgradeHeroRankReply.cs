/*
 * Holds the UpgradeHeroRank reply as a five-field FlatBuffers table: RetCode and HeroID, a vector
 * of ItemInfo tables, and the uint values QuaExp and HeroRankID. Scalars read 0 and Item(j) reads
 * null when their slot is absent, and ItemLength is 0 then. The ItemInfo tables and their vector
 * must be finished on the builder before this table is started.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1311 to UpgradeHeroRank.
public struct UpgradeHeroRankReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static UpgradeHeroRankReply GetRootAsUpgradeHeroRankReply(ByteBuffer _bb) { return GetRootAsUpgradeHeroRankReply(_bb, new UpgradeHeroRankReply()); }
  public static UpgradeHeroRankReply GetRootAsUpgradeHeroRankReply(ByteBuffer _bb, UpgradeHeroRankReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public UpgradeHeroRankReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint HeroID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Reads the jth 4-byte offset from the slot-2 vector and follows it; j must be below ItemLength.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ItemLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  public uint QuaExp { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint HeroRankID { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<UpgradeHeroRankReply> CreateUpgradeHeroRankReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      uint HeroID = 0,
      VectorOffset ItemOffset = default(VectorOffset),
      uint QuaExp = 0,
      uint HeroRankID = 0) {
    builder.StartObject(5);
    // All five fields are 4 bytes, so no reordering is needed for alignment; HeroRankID is added
    // first and RetCode last, and slots 0 to 4 still fix where each value is read.
    UpgradeHeroRankReply.AddHeroRankID(builder, HeroRankID);
    UpgradeHeroRankReply.AddQuaExp(builder, QuaExp);
    UpgradeHeroRankReply.AddItem(builder, ItemOffset);
    UpgradeHeroRankReply.AddHeroID(builder, HeroID);
    UpgradeHeroRankReply.AddRetCode(builder, RetCode);
    return UpgradeHeroRankReply.EndUpgradeHeroRankReply(builder);
  }

  public static void StartUpgradeHeroRankReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(1, HeroID, 0); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  /// <summary>
  /// Example: data = [a, b, c] is pushed as c, b, a; because the builder grows toward the front,
  /// the finished vector reads a, b, c, so Item(0) is a.
  /// </summary>
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// When building by hand, follow this with numElems AddOffset calls in reverse order, then
  /// builder.EndVector, and pass the result to AddItem before EndUpgradeHeroRankReply.
  /// </summary>
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddQuaExp(FlatBufferBuilder builder, uint QuaExp) { builder.AddUint(3, QuaExp, 0); }
  public static void AddHeroRankID(FlatBufferBuilder builder, uint HeroRankID) { builder.AddUint(4, HeroRankID, 0); }
  public static Offset<UpgradeHeroRankReply> EndUpgradeHeroRankReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<UpgradeHeroRankReply>(o);
  }
};

}
