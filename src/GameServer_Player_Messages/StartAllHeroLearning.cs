/*
 * Wraps the request table whose only field, slot 0, is a vector of HeroLearningInfo tables.
 * Senders build every HeroLearningInfo first, collect their offsets with CreateLearningInfoVector,
 * and then pass the vector offset to CreateStartAllHeroLearning. Readers iterate LearningInfo(j)
 * up to LearningInfoLength.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x031E, sent by AG_TcpManager.SendStartAllHeroLearning.
public struct StartAllHeroLearning : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static StartAllHeroLearning GetRootAsStartAllHeroLearning(ByteBuffer _bb) { return GetRootAsStartAllHeroLearning(_bb, new StartAllHeroLearning()); }
  public static StartAllHeroLearning GetRootAsStartAllHeroLearning(ByteBuffer _bb, StartAllHeroLearning obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public StartAllHeroLearning __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Returns null only when the vector slot is missing. j is used unchecked in the address, so it
  /// must stay below LearningInfoLength.
  /// </summary>
  public HeroLearningInfo? LearningInfo(int j) { int o = __p.__offset(4); return o != 0 ? (HeroLearningInfo?)(new HeroLearningInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int LearningInfoLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<StartAllHeroLearning> CreateStartAllHeroLearning(FlatBufferBuilder builder,
      VectorOffset LearningInfoOffset = default(VectorOffset)) {
    // With the default VectorOffset (value 0), AddOffset skips the slot, so the message carries no
    // vector and LearningInfoLength reads 0.
    builder.StartObject(1);
    StartAllHeroLearning.AddLearningInfo(builder, LearningInfoOffset);
    return StartAllHeroLearning.EndStartAllHeroLearning(builder);
  }

  public static void StartStartAllHeroLearning(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddLearningInfo(FlatBufferBuilder builder, VectorOffset LearningInfoOffset) { builder.AddOffset(0, LearningInfoOffset.Value, 0); }
  /// <summary>
  /// Pushing in reverse keeps the data order: for three offsets, data[2] is written first and ends
  /// up at index 2.
  /// </summary>
  public static VectorOffset CreateLearningInfoVector(FlatBufferBuilder builder, Offset<HeroLearningInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartLearningInfoVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<StartAllHeroLearning> EndStartAllHeroLearning(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<StartAllHeroLearning>(o);
  }
};

}
