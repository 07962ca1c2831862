/*
 * Holds the reply to a halo upgrade: a uint result code, the halo id, and optional nested item,
 * hero and player tables. A reader takes the root from GetRootAsUpgradeHeroHaloReply, and each
 * nested property returns a view into the same buffer, or null when absent. A writer builds the
 * ItemInfo, HeroInfo and PlayerInfo tables first. It then records their offsets here through
 * CreateUpgradeHeroHaloReply or the Start, Add and End calls.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct UpgradeHeroHaloReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static UpgradeHeroHaloReply GetRootAsUpgradeHeroHaloReply(ByteBuffer _bb) { return GetRootAsUpgradeHeroHaloReply(_bb, new UpgradeHeroHaloReply()); }
  public static UpgradeHeroHaloReply GetRootAsUpgradeHeroHaloReply(ByteBuffer _bb, UpgradeHeroHaloReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public UpgradeHeroHaloReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint HaloID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 2 lives at vtable offset 8. The stored value is relative, so __indirect resolves it to
  /// the item table's absolute position before wrapping it.
  /// </summary>
  public ItemInfo? Item { get { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public HeroInfo? Hero { get { int o = __p.__offset(10); return o != 0 ? (HeroInfo?)(new HeroInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public PlayerInfo? Player { get { int o = __p.__offset(12); return o != 0 ? (PlayerInfo?)(new PlayerInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<UpgradeHeroHaloReply> CreateUpgradeHeroHaloReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      uint HaloID = 0,
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>),
      Offset<HeroInfo> HeroOffset = default(Offset<HeroInfo>),
      Offset<PlayerInfo> PlayerOffset = default(Offset<PlayerInfo>)) {
    builder.StartObject(5);
    // Offsets go in before the scalars, from slot 4 down to slot 0. Every field here is four bytes
    // wide, so this order does not change padding.
    UpgradeHeroHaloReply.AddPlayer(builder, PlayerOffset);
    UpgradeHeroHaloReply.AddHero(builder, HeroOffset);
    UpgradeHeroHaloReply.AddItem(builder, ItemOffset);
    UpgradeHeroHaloReply.AddHaloID(builder, HaloID);
    UpgradeHeroHaloReply.AddRetCode(builder, RetCode);
    return UpgradeHeroHaloReply.EndUpgradeHeroHaloReply(builder);
  }

  public static void StartUpgradeHeroHaloReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddHaloID(FlatBufferBuilder builder, uint HaloID) { builder.AddUint(1, HaloID, 0); }
  /// <summary>
  /// An offset of 0, such as default(Offset&lt;ItemInfo&gt;), matches the default and is skipped,
  /// so Item reads back as null.
  /// </summary>
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  public static void AddHero(FlatBufferBuilder builder, Offset<HeroInfo> HeroOffset) { builder.AddOffset(3, HeroOffset.Value, 0); }
  public static void AddPlayer(FlatBufferBuilder builder, Offset<PlayerInfo> PlayerOffset) { builder.AddOffset(4, PlayerOffset.Value, 0); }
  public static Offset<UpgradeHeroHaloReply> EndUpgradeHeroHaloReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<UpgradeHeroHaloReply>(o);
  }
};


}
