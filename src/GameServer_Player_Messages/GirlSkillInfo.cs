/*
 * Reads and writes a three-slot table holding SkillID, SkillLevel and SkillValue, with each getter
 * returning 0 for an absent field. Writers create each one, collect the offsets, and pass them to
 * GirlInfo.CreateSkillVector before the GirlInfo table itself is started.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from GirlInfo.Skill.
public struct GirlSkillInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GirlSkillInfo GetRootAsGirlSkillInfo(ByteBuffer _bb) { return GetRootAsGirlSkillInfo(_bb, new GirlSkillInfo()); }
  public static GirlSkillInfo GetRootAsGirlSkillInfo(ByteBuffer _bb, GirlSkillInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GirlSkillInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint SkillID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// SkillLevel is 16-bit, slot 1 at vtable offset 6, so values above 65535 cannot be stored.
  /// </summary>
  public ushort SkillLevel { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint SkillValue { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<GirlSkillInfo> CreateGirlSkillInfo(FlatBufferBuilder builder,
      uint SkillID = 0,
      ushort SkillLevel = 0,
      uint SkillValue = 0) {
    // The two 4-byte fields are added before the 2-byte SkillLevel. Adding SkillValue before
    // SkillID makes no difference, since each call names its slot.
    builder.StartObject(3);
    GirlSkillInfo.AddSkillValue(builder, SkillValue);
    GirlSkillInfo.AddSkillID(builder, SkillID);
    GirlSkillInfo.AddSkillLevel(builder, SkillLevel);
    return GirlSkillInfo.EndGirlSkillInfo(builder);
  }

  public static void StartGirlSkillInfo(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddSkillID(FlatBufferBuilder builder, uint SkillID) { builder.AddUint(0, SkillID, 0); }
  public static void AddSkillLevel(FlatBufferBuilder builder, ushort SkillLevel) { builder.AddUshort(1, SkillLevel, 0); }
  public static void AddSkillValue(FlatBufferBuilder builder, uint SkillValue) { builder.AddUint(2, SkillValue, 0); }
  public static Offset<GirlSkillInfo> EndGirlSkillInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GirlSkillInfo>(o);
  }
};

}
