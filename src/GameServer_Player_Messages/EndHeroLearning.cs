/*
 * Wraps a FlatBuffers table with a ulong at field 0 and a uint at field 1.
 * GetRootAsEndHeroLearning positions the view and the two properties read their fields on demand;
 * CreateEndHeroLearning or the Start, Add and End calls build it.
 */
namespace GameServer_Player_Messages {
public struct EndHeroLearning : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static EndHeroLearning GetRootAsEndHeroLearning(FlatBuffers.ByteBuffer _bb) { return GetRootAsEndHeroLearning(_bb, new EndHeroLearning()); }
  public static EndHeroLearning GetRootAsEndHeroLearning(FlatBuffers.ByteBuffer _bb, EndHeroLearning obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public EndHeroLearning __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Read as 8 bytes from the field's position; an absent field gives 0.
  /// </summary>
  public ulong LearningID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint HeroID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static FlatBuffers.Offset<EndHeroLearning> CreateEndHeroLearning(FlatBuffers.FlatBufferBuilder builder,
      ulong LearningID = 0,
      uint HeroID = 0) {
    builder.StartObject(2);
    // The 8-byte field is added before the 4-byte one, the widest-first order that keeps alignment
    // padding small; the field indexes, not this order, fix where readers find each value.
    EndHeroLearning.AddLearningID(builder, LearningID);
    EndHeroLearning.AddHeroID(builder, HeroID);
    return EndHeroLearning.EndEndHeroLearning(builder);
  }

  public static void StartEndHeroLearning(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddLearningID(FlatBuffers.FlatBufferBuilder builder, ulong LearningID) { builder.AddUlong(0, LearningID, 0); }
  public static void AddHeroID(FlatBuffers.FlatBufferBuilder builder, uint HeroID) { builder.AddUint(1, HeroID, 0); }
  public static FlatBuffers.Offset<EndHeroLearning> EndEndHeroLearning(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<EndHeroLearning>(o);
  }
};
};
