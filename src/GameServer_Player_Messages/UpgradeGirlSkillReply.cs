/*
 * Wraps a reply table holding a uint result code, a skill id and up to three nested tables for the
 * girl, hero and player. A reader gets the root with GetRootAsUpgradeGirlSkillReply and follows
 * each nested field into the same buffer, getting null where the field was not written. A writer
 * must finish the GirlInfo, HeroInfo and PlayerInfo tables first. It then passes their offsets to
 * CreateUpgradeGirlSkillReply, or to Start, the Add calls and End.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct UpgradeGirlSkillReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static UpgradeGirlSkillReply GetRootAsUpgradeGirlSkillReply(ByteBuffer _bb) { return GetRootAsUpgradeGirlSkillReply(_bb, new UpgradeGirlSkillReply()); }
  public static UpgradeGirlSkillReply GetRootAsUpgradeGirlSkillReply(ByteBuffer _bb, UpgradeGirlSkillReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public UpgradeGirlSkillReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint SkillID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The field holds a relative offset, and __indirect adds it to the field's position to find the
  /// nested table. The returned GirlInfo reads from the same ByteBuffer as this reply.
  /// </summary>
  public GirlInfo? Girl { get { int o = __p.__offset(8); return o != 0 ? (GirlInfo?)(new GirlInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public HeroInfo? Hero { get { int o = __p.__offset(10); return o != 0 ? (HeroInfo?)(new HeroInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public PlayerInfo? Player { get { int o = __p.__offset(12); return o != 0 ? (PlayerInfo?)(new PlayerInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  /// <summary>
  /// The nested offsets default to 0, which AddOffset treats as the default and omits. A skipped
  /// argument therefore makes the matching getter return null.
  /// </summary>
  public static Offset<UpgradeGirlSkillReply> CreateUpgradeGirlSkillReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      uint SkillID = 0,
      Offset<GirlInfo> GirlOffset = default(Offset<GirlInfo>),
      Offset<HeroInfo> HeroOffset = default(Offset<HeroInfo>),
      Offset<PlayerInfo> PlayerOffset = default(Offset<PlayerInfo>)) {
    // A FlatBuffers builder cannot start a nested table while this one is open, so the nested
    // tables must already be finished and arrive here as offsets.
    builder.StartObject(5);
    UpgradeGirlSkillReply.AddPlayer(builder, PlayerOffset);
    UpgradeGirlSkillReply.AddHero(builder, HeroOffset);
    UpgradeGirlSkillReply.AddGirl(builder, GirlOffset);
    UpgradeGirlSkillReply.AddSkillID(builder, SkillID);
    UpgradeGirlSkillReply.AddRetCode(builder, RetCode);
    return UpgradeGirlSkillReply.EndUpgradeGirlSkillReply(builder);
  }

  public static void StartUpgradeGirlSkillReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddSkillID(FlatBufferBuilder builder, uint SkillID) { builder.AddUint(1, SkillID, 0); }
  public static void AddGirl(FlatBufferBuilder builder, Offset<GirlInfo> GirlOffset) { builder.AddOffset(2, GirlOffset.Value, 0); }
  public static void AddHero(FlatBufferBuilder builder, Offset<HeroInfo> HeroOffset) { builder.AddOffset(3, HeroOffset.Value, 0); }
  public static void AddPlayer(FlatBufferBuilder builder, Offset<PlayerInfo> PlayerOffset) { builder.AddOffset(4, PlayerOffset.Value, 0); }
  public static Offset<UpgradeGirlSkillReply> EndUpgradeGirlSkillReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<UpgradeGirlSkillReply>(o);
  }
};


}
