/*
 * Wraps a request table with one field: a single HeroLearningInfo table in slot 0, stored as a
 * uoffset rather than inline. The caller ends the HeroLearningInfo table first, then passes its
 * offset to CreateStartHeroLearning.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x031A, sent by AG_TcpManager.SendStartHeroLearning.
public struct StartHeroLearning : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static StartHeroLearning GetRootAsStartHeroLearning(ByteBuffer _bb) { return GetRootAsStartHeroLearning(_bb, new StartHeroLearning()); }
  public static StartHeroLearning GetRootAsStartHeroLearning(ByteBuffer _bb, StartHeroLearning obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public StartHeroLearning __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// __indirect follows the stored uoffset to the child table. Null means slot 0 was never written,
  /// for example when the default Offset with value 0 was passed.
  /// </summary>
  public HeroLearningInfo? LearningInfo { get { int o = __p.__offset(4); return o != 0 ? (HeroLearningInfo?)(new HeroLearningInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<StartHeroLearning> CreateStartHeroLearning(FlatBufferBuilder builder,
      Offset<HeroLearningInfo> LearningInfoOffset = default(Offset<HeroLearningInfo>)) {
    // One slot is reserved. The child table must already be finished, because the builder accepts
    // no new object while this one is open.
    builder.StartObject(1);
    StartHeroLearning.AddLearningInfo(builder, LearningInfoOffset);
    return StartHeroLearning.EndStartHeroLearning(builder);
  }

  public static void StartStartHeroLearning(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddLearningInfo(FlatBufferBuilder builder, Offset<HeroLearningInfo> LearningInfoOffset) { builder.AddOffset(0, LearningInfoOffset.Value, 0); }
  public static Offset<StartHeroLearning> EndStartHeroLearning(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<StartHeroLearning>(o);
  }
};

}
