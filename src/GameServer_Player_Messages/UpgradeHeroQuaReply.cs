/*
 * Holds the UpgradeHeroQua reply as a seven-field FlatBuffers table: a uint RetCode, three nested
 * tables (HeroInfo, ItemInfo and PlayerInfo), a uint QuaID, and the ushorts Way and Result. Each
 * nested getter follows one offset from its slot and returns null when the slot is absent, while
 * scalar getters return 0. All three nested tables must be finished on the builder before
 * StartUpgradeHeroQuaReply or CreateUpgradeHeroQuaReply opens this one.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1313 to UpgradeHeroQua.
public struct UpgradeHeroQuaReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static UpgradeHeroQuaReply GetRootAsUpgradeHeroQuaReply(ByteBuffer _bb) { return GetRootAsUpgradeHeroQuaReply(_bb, new UpgradeHeroQuaReply()); }
  public static UpgradeHeroQuaReply GetRootAsUpgradeHeroQuaReply(ByteBuffer _bb, UpgradeHeroQuaReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public UpgradeHeroQuaReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The returned HeroInfo reads from this reply's ByteBuffer, so its values reflect whatever bytes
  /// that buffer holds when they are read.
  /// </summary>
  public HeroInfo? Hero { get { int o = __p.__offset(6); return o != 0 ? (HeroInfo?)(new HeroInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ItemInfo? Item { get { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// Slot n sits at vtable offset 4 + 2n, which is how offsets 4, 6, 8 and so on up to 16 map to
  /// slots 0 through 6; offset 10 is slot 3.
  /// </summary>
  public PlayerInfo? Player { get { int o = __p.__offset(10); return o != 0 ? (PlayerInfo?)(new PlayerInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public uint QuaID { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Way { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Result { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  /// <summary>
  /// Any offset left at its default of 0 is not stored, so the matching getter reports null;
  /// scalars left at 0 read back as 0.
  /// </summary>
  public static Offset<UpgradeHeroQuaReply> CreateUpgradeHeroQuaReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<HeroInfo> HeroOffset = default(Offset<HeroInfo>),
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>),
      Offset<PlayerInfo> PlayerOffset = default(Offset<PlayerInfo>),
      uint QuaID = 0,
      ushort Way = 0,
      ushort Result = 0) {
    // Seven slots are reserved; the 4-byte values (QuaID, the three offsets and RetCode) are added
    // before the 2-byte Result and Way to keep alignment padding small.
    builder.StartObject(7);
    UpgradeHeroQuaReply.AddQuaID(builder, QuaID);
    UpgradeHeroQuaReply.AddPlayer(builder, PlayerOffset);
    UpgradeHeroQuaReply.AddItem(builder, ItemOffset);
    UpgradeHeroQuaReply.AddHero(builder, HeroOffset);
    UpgradeHeroQuaReply.AddRetCode(builder, RetCode);
    UpgradeHeroQuaReply.AddResult(builder, Result);
    UpgradeHeroQuaReply.AddWay(builder, Way);
    return UpgradeHeroQuaReply.EndUpgradeHeroQuaReply(builder);
  }

  public static void StartUpgradeHeroQuaReply(FlatBufferBuilder builder) { builder.StartObject(7); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddHero(FlatBufferBuilder builder, Offset<HeroInfo> HeroOffset) { builder.AddOffset(1, HeroOffset.Value, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  public static void AddPlayer(FlatBufferBuilder builder, Offset<PlayerInfo> PlayerOffset) { builder.AddOffset(3, PlayerOffset.Value, 0); }
  public static void AddQuaID(FlatBufferBuilder builder, uint QuaID) { builder.AddUint(4, QuaID, 0); }
  public static void AddWay(FlatBufferBuilder builder, ushort Way) { builder.AddUshort(5, Way, 0); }
  public static void AddResult(FlatBufferBuilder builder, ushort Result) { builder.AddUshort(6, Result, 0); }
  public static Offset<UpgradeHeroQuaReply> EndUpgradeHeroQuaReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<UpgradeHeroQuaReply>(o);
  }
};

}
