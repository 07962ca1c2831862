/*
 * Reads and writes a stage reply table with five slots: a 64-bit EnemyLeft, a signed SubStage, a
 * StageID, and two vectors of 32-bit unsigned values, AvailableHeros and Unrecoverable. These
 * vectors hold raw scalars rather than table offsets, so their elements are read in place with no
 * indirection. A writer builds both vectors first, with the Create...Vector helpers or a
 * Start...Vector call plus per-element adds. It then passes their offsets to CreateGetStageReply.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1401 to GetStage.
public struct GetStageReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetStageReply GetRootAsGetStageReply(ByteBuffer _bb) { return GetRootAsGetStageReply(_bb, new GetStageReply()); }
  public static GetStageReply GetRootAsGetStageReply(ByteBuffer _bb, GetStageReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetStageReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong EnemyLeft { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public int SubStage { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public uint StageID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Element j is read at the vector start plus j*4; for example, j=3 reads 12 bytes in. An absent
  /// field returns 0, which looks the same as a stored 0, so check AvailableHerosLength first.
  /// </summary>
  public uint AvailableHeros(int j) { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int AvailableHerosLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
  public uint Unrecoverable(int j) { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int UnrecoverableLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetStageReply> CreateGetStageReply(FlatBufferBuilder builder,
      ulong EnemyLeft = 0,
      int SubStage = 0,
      uint StageID = 0,
      VectorOffset AvailableHerosOffset = default(VectorOffset),
      VectorOffset UnrecoverableOffset = default(VectorOffset)) {
    // EnemyLeft goes first as the only 8-byte field, followed by the 4-byte offsets and ints. The
    // object is opened with five slots to cover slot numbers 0 to 4 used by the Add methods.
    builder.StartObject(5);
    GetStageReply.AddEnemyLeft(builder, EnemyLeft);
    GetStageReply.AddUnrecoverable(builder, UnrecoverableOffset);
    GetStageReply.AddAvailableHeros(builder, AvailableHerosOffset);
    GetStageReply.AddStageID(builder, StageID);
    GetStageReply.AddSubStage(builder, SubStage);
    return GetStageReply.EndGetStageReply(builder);
  }

  public static void StartGetStageReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddEnemyLeft(FlatBufferBuilder builder, ulong EnemyLeft) { builder.AddUlong(0, EnemyLeft, 0); }
  public static void AddSubStage(FlatBufferBuilder builder, int SubStage) { builder.AddInt(1, SubStage, 0); }
  public static void AddStageID(FlatBufferBuilder builder, uint StageID) { builder.AddUint(2, StageID, 0); }
  public static void AddAvailableHeros(FlatBufferBuilder builder, VectorOffset AvailableHerosOffset) { builder.AddOffset(3, AvailableHerosOffset.Value, 0); }
  public static VectorOffset CreateAvailableHerosVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  /// <summary>
  /// After this call, the caller adds numElems uints in reverse order and then calls the builder's
  /// EndVector. CreateAvailableHerosVector does all of this in one step.
  /// </summary>
  public static void StartAvailableHerosVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddUnrecoverable(FlatBufferBuilder builder, VectorOffset UnrecoverableOffset) { builder.AddOffset(4, UnrecoverableOffset.Value, 0); }
  public static VectorOffset CreateUnrecoverableVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  public static void StartUnrecoverableVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GetStageReply> EndGetStageReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetStageReply>(o);
  }
};

}
