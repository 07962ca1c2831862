/*
 * Wraps the reply table with a 32-bit RetCode in slot 0 and a single HeroLearningInfo table in
 * slot 1. Readers get RetCode directly and get LearningInfo by following a uoffset into the same
 * buffer. Writers finish the HeroLearningInfo table before calling CreateStartHeroLearningReply.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x131A to StartHeroLearning.
public struct StartHeroLearningReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static StartHeroLearningReply GetRootAsStartHeroLearningReply(ByteBuffer _bb) { return GetRootAsStartHeroLearningReply(_bb, new StartHeroLearningReply()); }
  public static StartHeroLearningReply GetRootAsStartHeroLearningReply(ByteBuffer _bb, StartHeroLearningReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public StartHeroLearningReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Zero is the default, so a zero RetCode is left out of the buffer and read back as 0 through
  /// the fallback branch.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Vtable offset 6 is slot 1. Null here means the reply has no LearningInfo, which callers must
  /// check before using .Value.
  /// </summary>
  public HeroLearningInfo? LearningInfo { get { int o = __p.__offset(6); return o != 0 ? (HeroLearningInfo?)(new HeroLearningInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<StartHeroLearningReply> CreateStartHeroLearningReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<HeroLearningInfo> LearningInfoOffset = default(Offset<HeroLearningInfo>)) {
    // Both fields take 4 bytes and share alignment, so the order has no effect on where readers
    // find them.
    builder.StartObject(2);
    StartHeroLearningReply.AddLearningInfo(builder, LearningInfoOffset);
    StartHeroLearningReply.AddRetCode(builder, RetCode);
    return StartHeroLearningReply.EndStartHeroLearningReply(builder);
  }

  public static void StartStartHeroLearningReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddLearningInfo(FlatBufferBuilder builder, Offset<HeroLearningInfo> LearningInfoOffset) { builder.AddOffset(1, LearningInfoOffset.Value, 0); }
  public static Offset<StartHeroLearningReply> EndStartHeroLearningReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<StartHeroLearningReply>(o);
  }
};

}
