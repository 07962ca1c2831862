/*
 * Wraps a reply table with a uint result code, a nested HeroInfo table and a uint skill ID.
 * Readers start from GetRootAsUpgradeHeroSkillReply and use the getters. Builders must finish the
 * HeroInfo table first, then call the Create method or the Start, Add and End calls.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1312 to UpgradeHeroSkill.
public struct UpgradeHeroSkillReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static UpgradeHeroSkillReply GetRootAsUpgradeHeroSkillReply(ByteBuffer _bb) { return GetRootAsUpgradeHeroSkillReply(_bb, new UpgradeHeroSkillReply()); }
  public static UpgradeHeroSkillReply GetRootAsUpgradeHeroSkillReply(ByteBuffer _bb, UpgradeHeroSkillReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public UpgradeHeroSkillReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The field stores a relative offset, and __indirect follows it to the nested table. Each read
  /// makes a new HeroInfo view over the same buffer, and null means the sender left the field out.
  /// </summary>
  public HeroInfo? Hero { get { int o = __p.__offset(6); return o != 0 ? (HeroInfo?)(new HeroInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public uint SkillID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<UpgradeHeroSkillReply> CreateUpgradeHeroSkillReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<HeroInfo> HeroOffset = default(Offset<HeroInfo>),
      uint SkillID = 0) {
    // The HeroInfo offset has to exist before this point, because the builder cannot open one
    // table while another is open. Passing the default offset of 0 equals the Add default, so Hero
    // is not written and reads back null.
    builder.StartObject(3);
    UpgradeHeroSkillReply.AddSkillID(builder, SkillID);
    UpgradeHeroSkillReply.AddHero(builder, HeroOffset);
    UpgradeHeroSkillReply.AddRetCode(builder, RetCode);
    return UpgradeHeroSkillReply.EndUpgradeHeroSkillReply(builder);
  }

  public static void StartUpgradeHeroSkillReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddHero(FlatBufferBuilder builder, Offset<HeroInfo> HeroOffset) { builder.AddOffset(1, HeroOffset.Value, 0); }
  public static void AddSkillID(FlatBufferBuilder builder, uint SkillID) { builder.AddUint(2, SkillID, 0); }
  public static Offset<UpgradeHeroSkillReply> EndUpgradeHeroSkillReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<UpgradeHeroSkillReply>(o);
  }
};

}
