/*
 * Wraps a FlatBuffers table of five uint fields at indexes 0 to 4, including a result code and two
 * experience values. Readers fetch each field from the buffer on demand after
 * GetRootAsEndRecallHeroReply; writers either pass all five to CreateEndRecallHeroReply or call
 * StartEndRecallHeroReply, any of the Add methods, then EndEndRecallHeroReply.
 */
namespace GameServer_Player_Messages {
public struct EndRecallHeroReply : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static EndRecallHeroReply GetRootAsEndRecallHeroReply(FlatBuffers.ByteBuffer _bb) { return GetRootAsEndRecallHeroReply(_bb, new EndRecallHeroReply()); }
  public static EndRecallHeroReply GetRootAsEndRecallHeroReply(FlatBuffers.ByteBuffer _bb, EndRecallHeroReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public EndRecallHeroReply __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Each getter maps a field index to vtable slot 4 + 2 × index: LearningID is index 1, so it is
  /// read from slot 6.
  /// </summary>
  public uint LearningID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint HeroID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint QuaExp { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint SkillExp { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static FlatBuffers.Offset<EndRecallHeroReply> CreateEndRecallHeroReply(FlatBuffers.FlatBufferBuilder builder,
      uint RetCode = 0,
      uint LearningID = 0,
      uint HeroID = 0,
      uint QuaExp = 0,
      uint SkillExp = 0) {
    // StartObject(5) sizes the vtable to match the five field indexes, 0 to 4, used by the Add
    // methods.
    builder.StartObject(5);
    // The fields are all 4 bytes wide, so adding them from index 4 down leaves no padding between
    // them; any value equal to 0 is left out and reads back as 0.
    EndRecallHeroReply.AddSkillExp(builder, SkillExp);
    EndRecallHeroReply.AddQuaExp(builder, QuaExp);
    EndRecallHeroReply.AddHeroID(builder, HeroID);
    EndRecallHeroReply.AddLearningID(builder, LearningID);
    EndRecallHeroReply.AddRetCode(builder, RetCode);
    // EndObject writes the vtable and returns the table's position, wrapped here as a typed offset
    // for a parent table or for finishing the buffer.
    return EndRecallHeroReply.EndEndRecallHeroReply(builder);
  }

  public static void StartEndRecallHeroReply(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBuffers.FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddLearningID(FlatBuffers.FlatBufferBuilder builder, uint LearningID) { builder.AddUint(1, LearningID, 0); }
  public static void AddHeroID(FlatBuffers.FlatBufferBuilder builder, uint HeroID) { builder.AddUint(2, HeroID, 0); }
  public static void AddQuaExp(FlatBuffers.FlatBufferBuilder builder, uint QuaExp) { builder.AddUint(3, QuaExp, 0); }
  public static void AddSkillExp(FlatBuffers.FlatBufferBuilder builder, uint SkillExp) { builder.AddUint(4, SkillExp, 0); }
  public static FlatBuffers.Offset<EndRecallHeroReply> EndEndRecallHeroReply(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<EndRecallHeroReply>(o);
  }
};
};
