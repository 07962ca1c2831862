/*
 * Returns a guild ranking: a result code, a vector of RankGuildListInfo entries, the RankID and a
 * Rank value. Readers start at GetRootAsRankGetGuildListReply and index RankList from 0 to
 * RankListLength − 1. Writers build every RankGuildListInfo, pack them with CreateRankListVector,
 * then write this table; the vector must be finished before StartRankGetGuildListReply is called.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1902 to RankGetGuildList.
public struct RankGetGuildListReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RankGetGuildListReply GetRootAsRankGetGuildListReply(ByteBuffer _bb) { return GetRootAsRankGetGuildListReply(_bb, new RankGetGuildListReply()); }
  public static RankGetGuildListReply GetRootAsRankGetGuildListReply(ByteBuffer _bb, RankGetGuildListReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RankGetGuildListReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Each element is a 4-byte relative offset, so entry j lies j × 4 bytes past the vector start;
  /// index 3 reads the offset at start + 12 and follows it to that guild's table.
  /// </summary>
  public RankGuildListInfo? RankList(int j) { int o = __p.__offset(6); return o != 0 ? (RankGuildListInfo?)(new RankGuildListInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// Returns 0 when the vector field is absent, so a loop bounded by it runs zero times.
  /// </summary>
  public int RankListLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ushort RankID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint Rank { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<RankGetGuildListReply> CreateRankGetGuildListReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset RankListOffset = default(VectorOffset),
      ushort RankID = 0,
      uint Rank = 0) {
    // The 4-byte values are added first (Rank, the vector offset and RetCode), then the 2-byte
    // RankID; the field indexes, not this order, fix where readers find them.
    builder.StartObject(4);
    RankGetGuildListReply.AddRank(builder, Rank);
    RankGetGuildListReply.AddRankList(builder, RankListOffset);
    RankGetGuildListReply.AddRetCode(builder, RetCode);
    RankGetGuildListReply.AddRankID(builder, RankID);
    return RankGetGuildListReply.EndRankGetGuildListReply(builder);
  }

  public static void StartRankGetGuildListReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddRankList(FlatBufferBuilder builder, VectorOffset RankListOffset) { builder.AddOffset(1, RankListOffset.Value, 0); }
  public static VectorOffset CreateRankListVector(FlatBufferBuilder builder, Offset<RankGuildListInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartRankListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddRankID(FlatBufferBuilder builder, ushort RankID) { builder.AddUshort(2, RankID, 0); }
  public static void AddRank(FlatBufferBuilder builder, uint Rank) { builder.AddUint(3, Rank, 0); }
  public static Offset<RankGetGuildListReply> EndRankGetGuildListReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RankGetGuildListReply>(o);
  }
};

}
