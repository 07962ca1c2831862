/*
 * Reads and writes an 11-slot FlatBuffers table describing one entry. It has scalar fields of 8, 4
 * and 2 bytes, a vector of GirlSkillInfo tables (Skill) and a vector of raw uints (SkinList). Each
 * getter maps its slot n to vtable offset 4 + 2n and returns 0 or null when the field is absent.
 * To write one, build every GirlSkillInfo, then the Skill and SkinList vectors, and only then call
 * CreateGirlInfo, or StartGirlInfo followed by Add calls and EndGirlInfo.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from GetPlayerAllGirlReply.Girls, ItemUseReply.Girl....
public struct GirlInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GirlInfo GetRootAsGirlInfo(ByteBuffer _bb) { return GetRootAsGirlInfo(_bb, new GirlInfo()); }
  public static GirlInfo GetRootAsGirlInfo(ByteBuffer _bb, GirlInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GirlInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Exiled is slot 0 at vtable offset 4. Exiled, SkillExp and LastReceive are the three 64-bit
  /// fields.
  /// </summary>
  public ulong Exiled { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint GirlID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint Intimacy { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Skill elements are offsets: entry j is read at vector start + j*4 and followed by __indirect
  /// to its GirlSkillInfo. Keep j below SkillLength.
  /// </summary>
  public GirlSkillInfo? Skill(int j) { int o = __p.__offset(10); return o != 0 ? (GirlSkillInfo?)(new GirlSkillInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int SkillLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ulong SkillExp { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public int SkinID { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public ushort Title { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// LastReceive is slot 7, so its vtable offset is 4 + 2*7 = 18.
  /// </summary>
  public ulong LastReceive { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint Charm { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Children { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// SkinList holds the uints themselves, so entry j is read in place at vector start + j*4; for
  /// example, j=1 reads 4 bytes in. If the vector is absent, every j returns 0.
  /// </summary>
  public uint SkinList(int j) { int o = __p.__offset(24); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int SkinListLength { get { int o = __p.__offset(24); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GirlInfo> CreateGirlInfo(FlatBufferBuilder builder,
      ulong Exiled = 0,
      uint GirlID = 0,
      uint Intimacy = 0,
      VectorOffset SkillOffset = default(VectorOffset),
      ulong SkillExp = 0,
      int SkinID = 0,
      ushort Title = 0,
      ulong LastReceive = 0,
      uint Charm = 0,
      ushort Children = 0,
      VectorOffset SkinListOffset = default(VectorOffset)) {
    // Fields go in by width: the three ulongs first, then the six 4-byte values and offsets, then
    // the two ushorts. This lets the builder insert little or no padding. The slot number passed
    // by each Add method fixes where the getters find a field.
    builder.StartObject(11);
    GirlInfo.AddLastReceive(builder, LastReceive);
    GirlInfo.AddSkillExp(builder, SkillExp);
    GirlInfo.AddExiled(builder, Exiled);
    GirlInfo.AddSkinList(builder, SkinListOffset);
    GirlInfo.AddCharm(builder, Charm);
    GirlInfo.AddSkinID(builder, SkinID);
    GirlInfo.AddSkill(builder, SkillOffset);
    GirlInfo.AddIntimacy(builder, Intimacy);
    GirlInfo.AddGirlID(builder, GirlID);
    GirlInfo.AddChildren(builder, Children);
    GirlInfo.AddTitle(builder, Title);
    return GirlInfo.EndGirlInfo(builder);
  }

  public static void StartGirlInfo(FlatBufferBuilder builder) { builder.StartObject(11); }
  public static void AddExiled(FlatBufferBuilder builder, ulong Exiled) { builder.AddUlong(0, Exiled, 0); }
  public static void AddGirlID(FlatBufferBuilder builder, uint GirlID) { builder.AddUint(1, GirlID, 0); }
  public static void AddIntimacy(FlatBufferBuilder builder, uint Intimacy) { builder.AddUint(2, Intimacy, 0); }
  public static void AddSkill(FlatBufferBuilder builder, VectorOffset SkillOffset) { builder.AddOffset(3, SkillOffset.Value, 0); }
  public static VectorOffset CreateSkillVector(FlatBufferBuilder builder, Offset<GirlSkillInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartSkillVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddSkillExp(FlatBufferBuilder builder, ulong SkillExp) { builder.AddUlong(4, SkillExp, 0); }
  /// <summary>
  /// SkinID is signed, unlike the other 32-bit fields. A SkinID of 0 is dropped like any other
  /// default.
  /// </summary>
  public static void AddSkinID(FlatBufferBuilder builder, int SkinID) { builder.AddInt(5, SkinID, 0); }
  public static void AddTitle(FlatBufferBuilder builder, ushort Title) { builder.AddUshort(6, Title, 0); }
  public static void AddLastReceive(FlatBufferBuilder builder, ulong LastReceive) { builder.AddUlong(7, LastReceive, 0); }
  public static void AddCharm(FlatBufferBuilder builder, uint Charm) { builder.AddUint(8, Charm, 0); }
  public static void AddChildren(FlatBufferBuilder builder, ushort Children) { builder.AddUshort(9, Children, 0); }
  public static void AddSkinList(FlatBufferBuilder builder, VectorOffset SkinListOffset) { builder.AddOffset(10, SkinListOffset.Value, 0); }
  /// <summary>
  /// Elements are added last to first because the builder writes backward, so SkinList(0) reads
  /// data[0].
  /// </summary>
  public static VectorOffset CreateSkinListVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  public static void StartSkinListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GirlInfo> EndGirlInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GirlInfo>(o);
  }
};

}
