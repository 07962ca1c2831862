/*
 * Reads and builds a reply table with a uint RetCode and a vector of ArenaBoardInfo tables.
 * Readers bound their loop with BoardLength and call Board(j) to get a view of each entry over the
 * same buffer. Writers build every ArenaBoardInfo first, pack the offsets with CreateBoardVector,
 * and only then open this table.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1809 to ArenaGetBoard.
public struct ArenaGetBoardReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaGetBoardReply GetRootAsArenaGetBoardReply(ByteBuffer _bb) { return GetRootAsArenaGetBoardReply(_bb, new ArenaGetBoardReply()); }
  public static ArenaGetBoardReply GetRootAsArenaGetBoardReply(ByteBuffer _bb, ArenaGetBoardReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaGetBoardReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Board(2), for example, reads the 4-byte offset at the vector start plus 8 and follows it to
  /// the entry. The method returns null only when the whole vector is absent, not for an index past
  /// BoardLength.
  /// </summary>
  public ArenaBoardInfo? Board(int j) { int o = __p.__offset(6); return o != 0 ? (ArenaBoardInfo?)(new ArenaBoardInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int BoardLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<ArenaGetBoardReply> CreateArenaGetBoardReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset BoardOffset = default(VectorOffset)) {
    builder.StartObject(2);
    ArenaGetBoardReply.AddBoard(builder, BoardOffset);
    ArenaGetBoardReply.AddRetCode(builder, RetCode);
    return ArenaGetBoardReply.EndArenaGetBoardReply(builder);
  }

  public static void StartArenaGetBoardReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddBoard(FlatBufferBuilder builder, VectorOffset BoardOffset) { builder.AddOffset(1, BoardOffset.Value, 0); }
  public static VectorOffset CreateBoardVector(FlatBufferBuilder builder, Offset<ArenaBoardInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// After StartBoardVector, the caller must add numElems offsets itself, last element first, and
  /// close the vector with the builder's EndVector.
  /// </summary>
  public static void StartBoardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<ArenaGetBoardReply> EndArenaGetBoardReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaGetBoardReply>(o);
  }
};

}
