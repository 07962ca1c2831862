/*
 * Carries a level-up result: a return code, an experience total, an optional HeroInfo table and
 * the new level. Reading starts at GetRootAsPlayerUpgradeLevelReply. Building needs the HeroInfo
 * offset finished first, then CreatePlayerUpgradeLevelReply, or Start, the Add calls and
 * EndPlayerUpgradeLevelReply.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1307 to PlayerUpgradeLevel.
public struct PlayerUpgradeLevelReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PlayerUpgradeLevelReply GetRootAsPlayerUpgradeLevelReply(ByteBuffer _bb) { return GetRootAsPlayerUpgradeLevelReply(_bb, new PlayerUpgradeLevelReply()); }
  public static PlayerUpgradeLevelReply GetRootAsPlayerUpgradeLevelReply(ByteBuffer _bb, PlayerUpgradeLevelReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PlayerUpgradeLevelReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong Exp { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// Hero is null when the field was left out, as happens when CreatePlayerUpgradeLevelReply gets
  /// the default HeroOffset of 0 and the builder skips it.
  /// </summary>
  public HeroInfo? Hero { get { int o = __p.__offset(8); return o != 0 ? (HeroInfo?)(new HeroInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// Level sits in the fourth vtable slot: 4 + 2 × 3 = 10, which matches index 3 in AddLevel.
  /// </summary>
  public ushort Level { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<PlayerUpgradeLevelReply> CreatePlayerUpgradeLevelReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong Exp = 0,
      Offset<HeroInfo> HeroOffset = default(Offset<HeroInfo>),
      ushort Level = 0) {
    // Fields are added largest first: the 8-byte Exp, then the 4-byte offset and RetCode, then the
    // 2-byte Level, which keeps alignment padding small. The field index, not the call order,
    // fixes where a reader finds each value.
    builder.StartObject(4);
    PlayerUpgradeLevelReply.AddExp(builder, Exp);
    PlayerUpgradeLevelReply.AddHero(builder, HeroOffset);
    PlayerUpgradeLevelReply.AddRetCode(builder, RetCode);
    PlayerUpgradeLevelReply.AddLevel(builder, Level);
    return PlayerUpgradeLevelReply.EndPlayerUpgradeLevelReply(builder);
  }

  public static void StartPlayerUpgradeLevelReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddExp(FlatBufferBuilder builder, ulong Exp) { builder.AddUlong(1, Exp, 0); }
  public static void AddHero(FlatBufferBuilder builder, Offset<HeroInfo> HeroOffset) { builder.AddOffset(2, HeroOffset.Value, 0); }
  public static void AddLevel(FlatBufferBuilder builder, ushort Level) { builder.AddUshort(3, Level, 0); }
  public static Offset<PlayerUpgradeLevelReply> EndPlayerUpgradeLevelReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PlayerUpgradeLevelReply>(o);
  }
};

}
