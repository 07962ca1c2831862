/*
 * Defines the reply to a hero level upgrade: a uint result code, a ushort Miracle value, and
 * optional nested hero and player tables. GetRootAsUpgradeHeroLevelReply opens a received buffer,
 * and Hero and Player return views into that buffer, or null. Building needs the HeroInfo and
 * PlayerInfo tables finished before CreateUpgradeHeroLevelReply or StartUpgradeHeroLevelReply is
 * called.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct UpgradeHeroLevelReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static UpgradeHeroLevelReply GetRootAsUpgradeHeroLevelReply(ByteBuffer _bb) { return GetRootAsUpgradeHeroLevelReply(_bb, new UpgradeHeroLevelReply()); }
  public static UpgradeHeroLevelReply GetRootAsUpgradeHeroLevelReply(ByteBuffer _bb, UpgradeHeroLevelReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public UpgradeHeroLevelReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 1 is two bytes wide at vtable offset 6, and an absent field reads as 0.
  /// </summary>
  public ushort Miracle { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public HeroInfo? Hero { get { int o = __p.__offset(8); return o != 0 ? (HeroInfo?)(new HeroInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public PlayerInfo? Player { get { int o = __p.__offset(10); return o != 0 ? (PlayerInfo?)(new PlayerInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<UpgradeHeroLevelReply> CreateUpgradeHeroLevelReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Miracle = 0,
      Offset<HeroInfo> HeroOffset = default(Offset<HeroInfo>),
      Offset<PlayerInfo> PlayerOffset = default(Offset<PlayerInfo>)) {
    builder.StartObject(4);
    // The four-byte fields go first (the two offsets, then RetCode), and the two-byte Miracle goes
    // last so it does not force padding between larger fields. The slot numbers, not this order,
    // fix where each field is read.
    UpgradeHeroLevelReply.AddPlayer(builder, PlayerOffset);
    UpgradeHeroLevelReply.AddHero(builder, HeroOffset);
    UpgradeHeroLevelReply.AddRetCode(builder, RetCode);
    UpgradeHeroLevelReply.AddMiracle(builder, Miracle);
    return UpgradeHeroLevelReply.EndUpgradeHeroLevelReply(builder);
  }

  public static void StartUpgradeHeroLevelReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddMiracle(FlatBufferBuilder builder, ushort Miracle) { builder.AddUshort(1, Miracle, 0); }
  public static void AddHero(FlatBufferBuilder builder, Offset<HeroInfo> HeroOffset) { builder.AddOffset(2, HeroOffset.Value, 0); }
  /// <summary>
  /// A default Offset&lt;PlayerInfo&gt; has the value 0 and is omitted, so Player reads back as
  /// null.
  /// </summary>
  public static void AddPlayer(FlatBufferBuilder builder, Offset<PlayerInfo> PlayerOffset) { builder.AddOffset(3, PlayerOffset.Value, 0); }
  public static Offset<UpgradeHeroLevelReply> EndUpgradeHeroLevelReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<UpgradeHeroLevelReply>(o);
  }
};


}
