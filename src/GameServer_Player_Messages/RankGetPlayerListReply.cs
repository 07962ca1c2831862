/*
 * Returns a player ranking: a result code, a Rank value, a vector of RankPlayerListInfo tables, a
 * Worship count, the RankID and a Score. The list entries, and then the vector of their offsets,
 * must be finished in the builder before this table is opened. Readers use
 * GetRootAsRankGetPlayerListReply and then index RankList below RankListLength.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1901 to RankGetPlayerList.
public struct RankGetPlayerListReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RankGetPlayerListReply GetRootAsRankGetPlayerListReply(ByteBuffer _bb) { return GetRootAsRankGetPlayerListReply(_bb, new RankGetPlayerListReply()); }
  public static RankGetPlayerListReply GetRootAsRankGetPlayerListReply(ByteBuffer _bb, RankGetPlayerListReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RankGetPlayerListReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint Rank { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The vector sits at vtable offset 8, the third field; RankList(j) reads the 4-byte offset at
  /// vector start + j × 4 and follows it, so j must stay between 0 and RankListLength − 1.
  /// </summary>
  public RankPlayerListInfo? RankList(int j) { int o = __p.__offset(8); return o != 0 ? (RankPlayerListInfo?)(new RankPlayerListInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int RankListLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Worship is the one signed field; like the others it reads as 0 when absent, so a zero can mean
  /// either a stored 0 or a skipped field.
  /// </summary>
  public int Worship { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public ushort RankID { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong Score { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<RankGetPlayerListReply> CreateRankGetPlayerListReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      uint Rank = 0,
      VectorOffset RankListOffset = default(VectorOffset),
      int Worship = 0,
      ushort RankID = 0,
      ulong Score = 0) {
    // Six slots are reserved to match field indexes 0 through 5. The 8-byte Score goes first, then
    // the 4-byte Worship, vector offset, Rank and RetCode, then the 2-byte RankID, which keeps
    // padding between values small.
    builder.StartObject(6);
    RankGetPlayerListReply.AddScore(builder, Score);
    RankGetPlayerListReply.AddWorship(builder, Worship);
    RankGetPlayerListReply.AddRankList(builder, RankListOffset);
    RankGetPlayerListReply.AddRank(builder, Rank);
    RankGetPlayerListReply.AddRetCode(builder, RetCode);
    RankGetPlayerListReply.AddRankID(builder, RankID);
    return RankGetPlayerListReply.EndRankGetPlayerListReply(builder);
  }

  public static void StartRankGetPlayerListReply(FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddRank(FlatBufferBuilder builder, uint Rank) { builder.AddUint(1, Rank, 0); }
  public static void AddRankList(FlatBufferBuilder builder, VectorOffset RankListOffset) { builder.AddOffset(2, RankListOffset.Value, 0); }
  /// <summary>
  /// Offsets are added from the last array element back to the first because the builder grows
  /// toward the start of the buffer; an empty array yields a vector of length 0.
  /// </summary>
  public static VectorOffset CreateRankListVector(FlatBufferBuilder builder, Offset<RankPlayerListInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartRankListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddWorship(FlatBufferBuilder builder, int Worship) { builder.AddInt(3, Worship, 0); }
  public static void AddRankID(FlatBufferBuilder builder, ushort RankID) { builder.AddUshort(4, RankID, 0); }
  public static void AddScore(FlatBufferBuilder builder, ulong Score) { builder.AddUlong(5, Score, 0); }
  public static Offset<RankGetPlayerListReply> EndRankGetPlayerListReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RankGetPlayerListReply>(o);
  }
};

}
