/*
 * Wraps the reply table with a RetCode in slot 0 and a vector of HeroLearningInfo tables in slot
 * 1. It mirrors StartAllHeroLearning but moves the vector to slot 1, so its vtable offset is 6
 * rather than 4. Reading one type's buffer with the other's accessors would therefore read the
 * wrong slots.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x131E to StartAllHeroLearning.
public struct StartAllHeroLearningReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static StartAllHeroLearningReply GetRootAsStartAllHeroLearningReply(ByteBuffer _bb) { return GetRootAsStartAllHeroLearningReply(_bb, new StartAllHeroLearningReply()); }
  public static StartAllHeroLearningReply GetRootAsStartAllHeroLearningReply(ByteBuffer _bb, StartAllHeroLearningReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public StartAllHeroLearningReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// The builder does not write a RetCode of 0, and it reads back as 0, so an absent field and a
  /// zero code look the same.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Null means slot 1 is absent. Otherwise the j-th 4-byte uoffset is followed to a
  /// HeroLearningInfo in the same buffer.
  /// </summary>
  public HeroLearningInfo? LearningInfo(int j) { int o = __p.__offset(6); return o != 0 ? (HeroLearningInfo?)(new HeroLearningInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int LearningInfoLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<StartAllHeroLearningReply> CreateStartAllHeroLearningReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset LearningInfoOffset = default(VectorOffset)) {
    // Both fields are 4 bytes wide. The vector offset must already exist in this builder before
    // StartObject is called here.
    builder.StartObject(2);
    StartAllHeroLearningReply.AddLearningInfo(builder, LearningInfoOffset);
    StartAllHeroLearningReply.AddRetCode(builder, RetCode);
    return StartAllHeroLearningReply.EndStartAllHeroLearningReply(builder);
  }

  public static void StartStartAllHeroLearningReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddLearningInfo(FlatBufferBuilder builder, VectorOffset LearningInfoOffset) { builder.AddOffset(1, LearningInfoOffset.Value, 0); }
  /// <summary>
  /// Pushes last to first so that reader index j matches data[j].
  /// </summary>
  public static VectorOffset CreateLearningInfoVector(FlatBufferBuilder builder, Offset<HeroLearningInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartLearningInfoVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<StartAllHeroLearningReply> EndStartAllHeroLearningReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<StartAllHeroLearningReply>(o);
  }
};

}
