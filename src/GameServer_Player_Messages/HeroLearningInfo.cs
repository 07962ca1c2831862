/*
 * Pairs a uint LearningID and HeroID with a 64-bit LearningTime in a three-field FlatBuffers
 * table. The table is read field by field from the wrapped buffer and is written with
 * CreateHeroLearningInfo or the Start, Add and End sequence.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from GetLearningHeroReply.LearningList, StartAllHeroLearning.LearningInfo....
public struct HeroLearningInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static HeroLearningInfo GetRootAsHeroLearningInfo(ByteBuffer _bb) { return GetRootAsHeroLearningInfo(_bb, new HeroLearningInfo()); }
  public static HeroLearningInfo GetRootAsHeroLearningInfo(ByteBuffer _bb, HeroLearningInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public HeroLearningInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint LearningID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint HeroID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// LearningTime sits at vtable slot 8, the third field. __offset returns 0 for a missing slot, so
  /// an unset time reads as 0 rather than failing.
  /// </summary>
  public ulong LearningTime { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<HeroLearningInfo> CreateHeroLearningInfo(FlatBufferBuilder builder,
      uint LearningID = 0,
      uint HeroID = 0,
      ulong LearningTime = 0) {
    // The 8-byte LearningTime is added before the two 4-byte IDs to avoid alignment padding
    // between them.
    builder.StartObject(3);
    HeroLearningInfo.AddLearningTime(builder, LearningTime);
    HeroLearningInfo.AddHeroID(builder, HeroID);
    HeroLearningInfo.AddLearningID(builder, LearningID);
    return HeroLearningInfo.EndHeroLearningInfo(builder);
  }

  /// <summary>
  /// Between StartHeroLearningInfo and EndHeroLearningInfo, no string, vector or other table may be
  /// started on the same builder.
  /// </summary>
  public static void StartHeroLearningInfo(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddLearningID(FlatBufferBuilder builder, uint LearningID) { builder.AddUint(0, LearningID, 0); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(1, HeroID, 0); }
  public static void AddLearningTime(FlatBufferBuilder builder, ulong LearningTime) { builder.AddUlong(2, LearningTime, 0); }
  public static Offset<HeroLearningInfo> EndHeroLearningInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<HeroLearningInfo>(o);
  }
};

}
