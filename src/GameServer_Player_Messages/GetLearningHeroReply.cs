/*
 * Reply table with a uint RetCode, a ushort AddCost and a vector of HeroLearningInfo tables, in
 * slots 0, 1 and 2. The HeroLearningInfo entries and their vector must be written before
 * StartGetLearningHeroReply or CreateGetLearningHeroReply opens this table. The reader side uses
 * GetRoot, the two scalar getters, and LearningList(j) up to LearningListLength.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1319 to GetLearningHero.
public struct GetLearningHeroReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetLearningHeroReply GetRootAsGetLearningHeroReply(ByteBuffer _bb) { return GetRootAsGetLearningHeroReply(_bb, new GetLearningHeroReply()); }
  public static GetLearningHeroReply GetRootAsGetLearningHeroReply(ByteBuffer _bb, GetLearningHeroReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetLearningHeroReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 1 sits at vtable offset 6, two bytes after RetCode's entry, since vtable entries are 2
  /// bytes each regardless of field size.
  /// </summary>
  public ushort AddCost { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public HeroLearningInfo? LearningList(int j) { int o = __p.__offset(8); return o != 0 ? (HeroLearningInfo?)(new HeroLearningInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// Returns 0 both when the vector is missing and when it is empty.
  /// </summary>
  public int LearningListLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetLearningHeroReply> CreateGetLearningHeroReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort AddCost = 0,
      VectorOffset LearningListOffset = default(VectorOffset)) {
    builder.StartObject(3);
    // Adds run from widest to narrowest, the 4-byte offset and uint before the 2-byte AddCost,
    // which keeps alignment padding inside the table small.
    GetLearningHeroReply.AddLearningList(builder, LearningListOffset);
    GetLearningHeroReply.AddRetCode(builder, RetCode);
    GetLearningHeroReply.AddAddCost(builder, AddCost);
    return GetLearningHeroReply.EndGetLearningHeroReply(builder);
  }

  public static void StartGetLearningHeroReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddAddCost(FlatBufferBuilder builder, ushort AddCost) { builder.AddUshort(1, AddCost, 0); }
  public static void AddLearningList(FlatBufferBuilder builder, VectorOffset LearningListOffset) { builder.AddOffset(2, LearningListOffset.Value, 0); }
  public static VectorOffset CreateLearningListVector(FlatBufferBuilder builder, Offset<HeroLearningInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// On this manual path the caller must add exactly numElems offsets in reverse order, then call
  /// the builder's EndVector before AddLearningList.
  /// </summary>
  public static void StartLearningListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GetLearningHeroReply> EndGetLearningHeroReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetLearningHeroReply>(o);
  }
};

}
