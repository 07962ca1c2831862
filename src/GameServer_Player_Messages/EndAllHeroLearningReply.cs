/*
 * Wraps a FlatBuffers table with a uint result code and a vector of references to
 * HeroLearningEndInfo tables. Reading indexes the vector through Reply(j) and ReplyLength; writing
 * builds each HeroLearningEndInfo, then the vector, then this table, because the builder cannot
 * start a table while another object is open.
 */
namespace GameServer_Player_Messages {
public struct EndAllHeroLearningReply : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static EndAllHeroLearningReply GetRootAsEndAllHeroLearningReply(FlatBuffers.ByteBuffer _bb) { return GetRootAsEndAllHeroLearningReply(_bb, new EndAllHeroLearningReply()); }
  public static EndAllHeroLearningReply GetRootAsEndAllHeroLearningReply(FlatBuffers.ByteBuffer _bb, EndAllHeroLearningReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public EndAllHeroLearningReply __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// __vector gives the start of the element data and each element is a 4-byte offset, so element j
  /// sits j * 4 bytes in (8 bytes for j = 2) and __indirect follows it. j should stay below
  /// ReplyLength, since no range check is done here; a missing vector yields null.
  /// </summary>
  public HeroLearningEndInfo? Reply(int j) { int o = __p.__offset(6); return o != 0 ? (HeroLearningEndInfo?)(new HeroLearningEndInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// Returns 0 when the vector field is absent, so a loop bounded by ReplyLength runs no times on
  /// such messages.
  /// </summary>
  public int ReplyLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static FlatBuffers.Offset<EndAllHeroLearningReply> CreateEndAllHeroLearningReply(FlatBuffers.FlatBufferBuilder builder,
      uint RetCode = 0,
      FlatBuffers.VectorOffset ReplyOffset = default(FlatBuffers.VectorOffset)) {
    builder.StartObject(2);
    EndAllHeroLearningReply.AddReply(builder, ReplyOffset);
    EndAllHeroLearningReply.AddRetCode(builder, RetCode);
    return EndAllHeroLearningReply.EndEndAllHeroLearningReply(builder);
  }

  public static void StartEndAllHeroLearningReply(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBuffers.FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddReply(FlatBuffers.FlatBufferBuilder builder, FlatBuffers.VectorOffset ReplyOffset) { builder.AddOffset(1, ReplyOffset.Value, 0); }
  /// <summary>
  /// The builder writes back to front, so offsets are added from the last element down to keep
  /// data[0] first; each element is 4 bytes with 4-byte alignment.
  /// </summary>
  public static FlatBuffers.VectorOffset CreateReplyVector(FlatBuffers.FlatBufferBuilder builder, FlatBuffers.Offset<HeroLearningEndInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static FlatBuffers.VectorOffset CreateReplyVectorBlock(FlatBuffers.FlatBufferBuilder builder, FlatBuffers.Offset<HeroLearningEndInfo>[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  public static void StartReplyVector(FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static FlatBuffers.Offset<EndAllHeroLearningReply> EndEndAllHeroLearningReply(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<EndAllHeroLearningReply>(o);
  }
};
};
