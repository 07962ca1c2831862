/*
 * Describes one hero as a FlatBuffers table of 17 fields: nine scalar fields, seven numeric lists
 * and a list of HeroQualityInfo tables. Reading works on demand: each scalar property and indexed
 * accessor finds its field through the vtable only when called, and the Length properties give the
 * bounds for the indexed ones. Building needs every vector, including the HeroQualityInfo tables
 * inside Quality, to be finished before StartHeroInfo or CreateHeroInfo opens the table, because
 * the builder allows no nested construction.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from ActivityHeroExchangeReply.Hero, GetPlayerAllHeroReply.Heros....
public struct HeroInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static HeroInfo GetRootAsHeroInfo(ByteBuffer _bb) { return GetRootAsHeroInfo(_bb, new HeroInfo()); }
  public static HeroInfo GetRootAsHeroInfo(ByteBuffer _bb, HeroInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  /// <summary>
  /// __init only records the position and buffer and checks no bytes, so a wrong position gives
  /// meaningless reads rather than an error.
  /// </summary>
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public HeroInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable slots run 4, 6, 8 and so on, so field index k sits at slot 4 + 2k. Exiled is index 0 at
  /// slot 4, and Quality, index 16, is at slot 36.
  /// </summary>
  public ulong Exiled { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong Exp { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint HeroID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Level is the only 2-byte scalar. An absent field and a stored 0 both read as 0.
  /// </summary>
  public ushort Level { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint QuaExp { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong SkillExp { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong Power { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint RankID { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint SkinID { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Attack elements are 8 bytes each, so Attack(2) reads 16 bytes past the vector start. An absent
  /// vector returns 0 for every j, and j must stay below AttackLength because nothing checks it.
  /// </summary>
  public ulong Attack(int j) { int o = __p.__offset(22); return o != 0 ? __p.bb.GetUlong(__p.__vector(o) + j * 8) : (ulong)0; }
  public int AttackLength { get { int o = __p.__offset(22); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ulong Intelligence(int j) { int o = __p.__offset(24); return o != 0 ? __p.bb.GetUlong(__p.__vector(o) + j * 8) : (ulong)0; }
  public int IntelligenceLength { get { int o = __p.__offset(24); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ulong Policy(int j) { int o = __p.__offset(26); return o != 0 ? __p.bb.GetUlong(__p.__vector(o) + j * 8) : (ulong)0; }
  public int PolicyLength { get { int o = __p.__offset(26); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ulong Charm(int j) { int o = __p.__offset(28); return o != 0 ? __p.bb.GetUlong(__p.__vector(o) + j * 8) : (ulong)0; }
  public int CharmLength { get { int o = __p.__offset(28); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Halo, Skill and SkinList hold 4-byte values, so the index step here is j * 4 instead of j * 8.
  /// </summary>
  public uint Halo(int j) { int o = __p.__offset(30); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int HaloLength { get { int o = __p.__offset(30); return o != 0 ? __p.__vector_len(o) : 0; } }
  public uint Skill(int j) { int o = __p.__offset(32); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int SkillLength { get { int o = __p.__offset(32); return o != 0 ? __p.__vector_len(o) : 0; } }
  public uint SkinList(int j) { int o = __p.__offset(34); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int SkinListLength { get { int o = __p.__offset(34); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Quality slots are offsets to separate tables. The indexed offset is followed with __indirect
  /// and wrapped in a HeroQualityInfo that reads from the same buffer, or the result is null when
  /// the list is absent.
  /// </summary>
  public HeroQualityInfo? Quality(int j) { int o = __p.__offset(36); return o != 0 ? (HeroQualityInfo?)(new HeroQualityInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int QualityLength { get { int o = __p.__offset(36); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<HeroInfo> CreateHeroInfo(FlatBufferBuilder builder,
      ulong Exiled = 0,
      ulong Exp = 0,
      uint HeroID = 0,
      ushort Level = 0,
      uint QuaExp = 0,
      ulong SkillExp = 0,
      ulong Power = 0,
      uint RankID = 0,
      uint SkinID = 0,
      VectorOffset AttackOffset = default(VectorOffset),
      VectorOffset IntelligenceOffset = default(VectorOffset),
      VectorOffset PolicyOffset = default(VectorOffset),
      VectorOffset CharmOffset = default(VectorOffset),
      VectorOffset HaloOffset = default(VectorOffset),
      VectorOffset SkillOffset = default(VectorOffset),
      VectorOffset SkinListOffset = default(VectorOffset),
      VectorOffset QualityOffset = default(VectorOffset)) {
    // Fields are added by size, 8-byte scalars first, then the 4-byte vector offsets and uints,
    // and Level last, which keeps alignment padding down. The order does not change slot numbers,
    // which come from the first argument of each Add call.
    builder.StartObject(17);
    HeroInfo.AddPower(builder, Power);
    HeroInfo.AddSkillExp(builder, SkillExp);
    HeroInfo.AddExp(builder, Exp);
    HeroInfo.AddExiled(builder, Exiled);
    HeroInfo.AddQuality(builder, QualityOffset);
    HeroInfo.AddSkinList(builder, SkinListOffset);
    HeroInfo.AddSkill(builder, SkillOffset);
    HeroInfo.AddHalo(builder, HaloOffset);
    HeroInfo.AddCharm(builder, CharmOffset);
    HeroInfo.AddPolicy(builder, PolicyOffset);
    HeroInfo.AddIntelligence(builder, IntelligenceOffset);
    HeroInfo.AddAttack(builder, AttackOffset);
    HeroInfo.AddSkinID(builder, SkinID);
    HeroInfo.AddRankID(builder, RankID);
    HeroInfo.AddQuaExp(builder, QuaExp);
    HeroInfo.AddHeroID(builder, HeroID);
    HeroInfo.AddLevel(builder, Level);
    return HeroInfo.EndHeroInfo(builder);
  }

  /// <summary>
  /// When StartHeroInfo is used instead of CreateHeroInfo, call the needed Add methods in any order
  /// and then EndHeroInfo; any field left out reads back as 0 or null.
  /// </summary>
  public static void StartHeroInfo(FlatBufferBuilder builder) { builder.StartObject(17); }
  public static void AddExiled(FlatBufferBuilder builder, ulong Exiled) { builder.AddUlong(0, Exiled, 0); }
  public static void AddExp(FlatBufferBuilder builder, ulong Exp) { builder.AddUlong(1, Exp, 0); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(2, HeroID, 0); }
  public static void AddLevel(FlatBufferBuilder builder, ushort Level) { builder.AddUshort(3, Level, 0); }
  public static void AddQuaExp(FlatBufferBuilder builder, uint QuaExp) { builder.AddUint(4, QuaExp, 0); }
  public static void AddSkillExp(FlatBufferBuilder builder, ulong SkillExp) { builder.AddUlong(5, SkillExp, 0); }
  public static void AddPower(FlatBufferBuilder builder, ulong Power) { builder.AddUlong(6, Power, 0); }
  public static void AddRankID(FlatBufferBuilder builder, uint RankID) { builder.AddUint(7, RankID, 0); }
  public static void AddSkinID(FlatBufferBuilder builder, uint SkinID) { builder.AddUint(8, SkinID, 0); }
  /// <summary>
  /// The offset must come from a finished vector such as the one CreateAttackVector returns. A
  /// default AttackOffset writes nothing, because its value 0 equals the default.
  /// </summary>
  public static void AddAttack(FlatBufferBuilder builder, VectorOffset AttackOffset) { builder.AddOffset(9, AttackOffset.Value, 0); }
  /// <summary>
  /// StartVector(8, n, 8) reserves n 8-byte elements aligned to 8. Values are added from the last
  /// index down because the buffer grows backwards, so data[0] ends up as Attack(0).
  /// </summary>
  public static VectorOffset CreateAttackVector(FlatBufferBuilder builder, ulong[] data) { builder.StartVector(8, data.Length, 8); for (int i = data.Length - 1; i >= 0; i--) builder.AddUlong(data[i]); return builder.EndVector(); }
  /// <summary>
  /// After StartAttackVector the caller adds numElems ulongs in reverse order and then calls
  /// builder.EndVector to get the VectorOffset. The length written is numElems, so adding a
  /// different count misaligns the data.
  /// </summary>
  public static void StartAttackVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 8); }
  public static void AddIntelligence(FlatBufferBuilder builder, VectorOffset IntelligenceOffset) { builder.AddOffset(10, IntelligenceOffset.Value, 0); }
  public static VectorOffset CreateIntelligenceVector(FlatBufferBuilder builder, ulong[] data) { builder.StartVector(8, data.Length, 8); for (int i = data.Length - 1; i >= 0; i--) builder.AddUlong(data[i]); return builder.EndVector(); }
  public static void StartIntelligenceVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 8); }
  public static void AddPolicy(FlatBufferBuilder builder, VectorOffset PolicyOffset) { builder.AddOffset(11, PolicyOffset.Value, 0); }
  public static VectorOffset CreatePolicyVector(FlatBufferBuilder builder, ulong[] data) { builder.StartVector(8, data.Length, 8); for (int i = data.Length - 1; i >= 0; i--) builder.AddUlong(data[i]); return builder.EndVector(); }
  public static void StartPolicyVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 8); }
  public static void AddCharm(FlatBufferBuilder builder, VectorOffset CharmOffset) { builder.AddOffset(12, CharmOffset.Value, 0); }
  public static VectorOffset CreateCharmVector(FlatBufferBuilder builder, ulong[] data) { builder.StartVector(8, data.Length, 8); for (int i = data.Length - 1; i >= 0; i--) builder.AddUlong(data[i]); return builder.EndVector(); }
  public static void StartCharmVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 8); }
  public static void AddHalo(FlatBufferBuilder builder, VectorOffset HaloOffset) { builder.AddOffset(13, HaloOffset.Value, 0); }
  /// <summary>
  /// Halo uses 4-byte elements and 4-byte alignment, which matches the j * 4 step in Halo(j).
  /// </summary>
  public static VectorOffset CreateHaloVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  public static void StartHaloVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddSkill(FlatBufferBuilder builder, VectorOffset SkillOffset) { builder.AddOffset(14, SkillOffset.Value, 0); }
  public static VectorOffset CreateSkillVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  public static void StartSkillVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddSkinList(FlatBufferBuilder builder, VectorOffset SkinListOffset) { builder.AddOffset(15, SkinListOffset.Value, 0); }
  public static VectorOffset CreateSkinListVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  public static void StartSkinListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddQuality(FlatBufferBuilder builder, VectorOffset QualityOffset) { builder.AddOffset(16, QualityOffset.Value, 0); }
  /// <summary>
  /// Each data entry must be the offset of a HeroQualityInfo already ended on this builder. Only
  /// the offsets are stored here, and after the reverse loop element 0 is data[0].
  /// </summary>
  public static VectorOffset CreateQualityVector(FlatBufferBuilder builder, Offset<HeroQualityInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartQualityVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// EndObject writes the vtable and returns the table's offset, which can then go into a parent
  /// vector or be passed to builder.Finish.
  /// </summary>
  public static Offset<HeroInfo> EndHeroInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<HeroInfo>(o);
  }
};

}
