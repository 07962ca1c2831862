/*
 * Wraps a FlatBuffers table with a uint result code and one reference to a HeroLearningEndInfo
 * table. The nested table must be built before StartEndHeroLearningReply, and its offset is passed
 * to AddReply or CreateEndHeroLearningReply; readers reach it through the Reply property.
 */
namespace GameServer_Player_Messages {
public struct EndHeroLearningReply : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static EndHeroLearningReply GetRootAsEndHeroLearningReply(FlatBuffers.ByteBuffer _bb) { return GetRootAsEndHeroLearningReply(_bb, new EndHeroLearningReply()); }
  public static EndHeroLearningReply GetRootAsEndHeroLearningReply(FlatBuffers.ByteBuffer _bb, EndHeroLearningReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public EndHeroLearningReply __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The slot holds a relative offset, so __indirect adds it to the field's position to find the
  /// nested table; with the field absent the property is null rather than an empty view.
  /// </summary>
  public HeroLearningEndInfo? Reply { get { int o = __p.__offset(6); return o != 0 ? (HeroLearningEndInfo?)(new HeroLearningEndInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static FlatBuffers.Offset<EndHeroLearningReply> CreateEndHeroLearningReply(FlatBuffers.FlatBufferBuilder builder,
      uint RetCode = 0,
      FlatBuffers.Offset<HeroLearningEndInfo> ReplyOffset = default(FlatBuffers.Offset<HeroLearningEndInfo>)) {
    builder.StartObject(2);
    // The offset is added before the scalar, and a default offset of 0 is skipped by the builder,
    // so Reply then reads null.
    EndHeroLearningReply.AddReply(builder, ReplyOffset);
    EndHeroLearningReply.AddRetCode(builder, RetCode);
    return EndHeroLearningReply.EndEndHeroLearningReply(builder);
  }

  public static void StartEndHeroLearningReply(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBuffers.FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddReply(FlatBuffers.FlatBufferBuilder builder, FlatBuffers.Offset<HeroLearningEndInfo> ReplyOffset) { builder.AddOffset(1, ReplyOffset.Value, 0); }
  public static FlatBuffers.Offset<EndHeroLearningReply> EndEndHeroLearningReply(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<EndHeroLearningReply>(o);
  }
};
};
