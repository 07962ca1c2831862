/*
 * Packs a hero ID, a 64-bit LearningID, Miracle, QuaExp and SkillExp into one five-field
 * FlatBuffers table. The properties read each field from the wrapped buffer when called.
 * CreateHeroLearningEndInfo writes all five fields in one call, or the Start, Add and End methods
 * can be used in that order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from EndHeroLearningReply.Reply, EndAllHeroLearningReply.Reply.
public struct HeroLearningEndInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static HeroLearningEndInfo GetRootAsHeroLearningEndInfo(ByteBuffer _bb) { return GetRootAsHeroLearningEndInfo(_bb, new HeroLearningEndInfo()); }
  public static HeroLearningEndInfo GetRootAsHeroLearningEndInfo(ByteBuffer _bb, HeroLearningEndInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public HeroLearningEndInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint HeroID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// LearningID is a ulong here, whereas HeroLearningInfo stores its LearningID as a uint, so
  /// values above 4294967295 fit only in this table.
  /// </summary>
  public ulong LearningID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort Miracle { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint QuaExp { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong SkillExp { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<HeroLearningEndInfo> CreateHeroLearningEndInfo(FlatBufferBuilder builder,
      uint HeroID = 0,
      ulong LearningID = 0,
      ushort Miracle = 0,
      uint QuaExp = 0,
      ulong SkillExp = 0) {
    // The add order follows size: SkillExp and LearningID (8 bytes), then QuaExp and HeroID (4
    // bytes), then Miracle (2 bytes), so padding stays minimal. Slot indexes 0 to 4 come from the
    // Add methods, not from this order.
    builder.StartObject(5);
    HeroLearningEndInfo.AddSkillExp(builder, SkillExp);
    HeroLearningEndInfo.AddLearningID(builder, LearningID);
    HeroLearningEndInfo.AddQuaExp(builder, QuaExp);
    HeroLearningEndInfo.AddHeroID(builder, HeroID);
    HeroLearningEndInfo.AddMiracle(builder, Miracle);
    return HeroLearningEndInfo.EndHeroLearningEndInfo(builder);
  }

  public static void StartHeroLearningEndInfo(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(0, HeroID, 0); }
  public static void AddLearningID(FlatBufferBuilder builder, ulong LearningID) { builder.AddUlong(1, LearningID, 0); }
  /// <summary>
  /// A Miracle of 0 is not written, and it reads back as 0 through the missing-field default.
  /// </summary>
  public static void AddMiracle(FlatBufferBuilder builder, ushort Miracle) { builder.AddUshort(2, Miracle, 0); }
  public static void AddQuaExp(FlatBufferBuilder builder, uint QuaExp) { builder.AddUint(3, QuaExp, 0); }
  public static void AddSkillExp(FlatBufferBuilder builder, ulong SkillExp) { builder.AddUlong(4, SkillExp, 0); }
  public static Offset<HeroLearningEndInfo> EndHeroLearningEndInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<HeroLearningEndInfo>(o);
  }
};

}
