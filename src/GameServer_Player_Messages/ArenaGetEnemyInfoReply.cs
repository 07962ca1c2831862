/*
 * Wraps the arena enemy-info reply table: a uint return code in slot 0 and, in slot 1, a vector of
 * offsets to ArenaEnemyInfo tables. The element tables and the vector must exist before the
 * reply's StartObject. Readers get 0, null or length 0 for fields that are absent.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1802 to ArenaGetEnemyInfo.
public struct ArenaGetEnemyInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaGetEnemyInfoReply GetRootAsArenaGetEnemyInfoReply(ByteBuffer _bb) { return GetRootAsArenaGetEnemyInfoReply(_bb, new ArenaGetEnemyInfoReply()); }
  public static ArenaGetEnemyInfoReply GetRootAsArenaGetEnemyInfoReply(ByteBuffer _bb, ArenaGetEnemyInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaGetEnemyInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Element j is reached by reading the 4-byte relative offset at vector start + j*4 and following
  /// it. j is expected in 0..EnemyInfoLength-1, and a missing vector gives null for any j.
  /// </summary>
  public ArenaEnemyInfo? EnemyInfo(int j) { int o = __p.__offset(6); return o != 0 ? (ArenaEnemyInfo?)(new ArenaEnemyInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int EnemyInfoLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<ArenaGetEnemyInfoReply> CreateArenaGetEnemyInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset EnemyInfoOffset = default(VectorOffset)) {
    // A zero RetCode or a default(VectorOffset) equals the Add default of 0, so that field is left
    // out rather than stored.
    builder.StartObject(2);
    ArenaGetEnemyInfoReply.AddEnemyInfo(builder, EnemyInfoOffset);
    ArenaGetEnemyInfoReply.AddRetCode(builder, RetCode);
    return ArenaGetEnemyInfoReply.EndArenaGetEnemyInfoReply(builder);
  }

  public static void StartArenaGetEnemyInfoReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddEnemyInfo(FlatBufferBuilder builder, VectorOffset EnemyInfoOffset) { builder.AddOffset(1, EnemyInfoOffset.Value, 0); }
  /// <summary>
  /// Offsets are added from the last element back to the first because the builder grows downward.
  /// The result reads in the array's order, and an empty array gives a zero-length vector.
  /// </summary>
  public static VectorOffset CreateEnemyInfoVector(FlatBufferBuilder builder, Offset<ArenaEnemyInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartEnemyInfoVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<ArenaGetEnemyInfoReply> EndArenaGetEnemyInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaGetEnemyInfoReply>(o);
  }
};

}
