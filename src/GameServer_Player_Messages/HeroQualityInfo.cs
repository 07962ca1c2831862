/*
 * Holds one quality entry, with QuaID and QuaValue as uints and QuaLevel and QuaAddtion as
 * ushorts. Each accessor reads its field from the wrapped buffer when called and returns 0 when
 * the field was never written.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from HeroInfo.Quality.
public struct HeroQualityInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static HeroQualityInfo GetRootAsHeroQualityInfo(ByteBuffer _bb) { return GetRootAsHeroQualityInfo(_bb, new HeroQualityInfo()); }
  /// <summary>
  /// An entry reached through HeroInfo.Quality(j) is positioned with __assign, so this root reader
  /// applies only to a buffer whose root table is a HeroQualityInfo.
  /// </summary>
  public static HeroQualityInfo GetRootAsHeroQualityInfo(ByteBuffer _bb, HeroQualityInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public HeroQualityInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint QuaID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort QuaLevel { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint QuaValue { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// QuaAddtion is field index 3, so its slot is 4 + 2 * 3 = 10.
  /// </summary>
  public ushort QuaAddtion { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<HeroQualityInfo> CreateHeroQualityInfo(FlatBufferBuilder builder,
      uint QuaID = 0,
      ushort QuaLevel = 0,
      uint QuaValue = 0,
      ushort QuaAddtion = 0) {
    // The two 4-byte fields are added before the two 2-byte ones, so each pair packs without
    // padding between them. Any field left at 0 is skipped entirely.
    builder.StartObject(4);
    HeroQualityInfo.AddQuaValue(builder, QuaValue);
    HeroQualityInfo.AddQuaID(builder, QuaID);
    HeroQualityInfo.AddQuaAddtion(builder, QuaAddtion);
    HeroQualityInfo.AddQuaLevel(builder, QuaLevel);
    return HeroQualityInfo.EndHeroQualityInfo(builder);
  }

  public static void StartHeroQualityInfo(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddQuaID(FlatBufferBuilder builder, uint QuaID) { builder.AddUint(0, QuaID, 0); }
  public static void AddQuaLevel(FlatBufferBuilder builder, ushort QuaLevel) { builder.AddUshort(1, QuaLevel, 0); }
  public static void AddQuaValue(FlatBufferBuilder builder, uint QuaValue) { builder.AddUint(2, QuaValue, 0); }
  public static void AddQuaAddtion(FlatBufferBuilder builder, ushort QuaAddtion) { builder.AddUshort(3, QuaAddtion, 0); }
  public static Offset<HeroQualityInfo> EndHeroQualityInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<HeroQualityInfo>(o);
  }
};

}
