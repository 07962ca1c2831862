/*
 * Reads and builds the FlatBuffers table of the rank activity info reply: a return code, an
 * activity id, close and open times, a rank, a score and a list of RankPlayerListInfo entries.
 * Scalars are read through the vtable on each access and give 0 when absent, and the list is a
 * vector of offsets to sub-tables. To write one, build every RankPlayerListInfo first, then the
 * vector, then this table, since a FlatBufferBuilder works on one object at a time.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x3120 to ActivityRankGetInfo.
public struct ActivityRankGetInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ActivityRankGetInfoReply GetRootAsActivityRankGetInfoReply(ByteBuffer _bb) { return GetRootAsActivityRankGetInfoReply(_bb, new ActivityRankGetInfoReply()); }
  public static ActivityRankGetInfoReply GetRootAsActivityRankGetInfoReply(ByteBuffer _bb, ActivityRankGetInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ActivityRankGetInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint ActivityID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong CloseTime { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong OpenTime { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint Rank { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The vector holds 4-byte offsets, so element j sits j * 4 bytes past the vector start and
  /// __indirect follows it. j is not range-checked here, so keep it below RankListLength.
  /// </summary>
  public RankPlayerListInfo? RankList(int j) { int o = __p.__offset(14); return o != 0 ? (RankPlayerListInfo?)(new RankPlayerListInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int RankListLength { get { int o = __p.__offset(14); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Slot 16 maps to field 6, since (16 - 4) / 2 = 6, which matches AddScore's index.
  /// </summary>
  public ulong Score { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<ActivityRankGetInfoReply> CreateActivityRankGetInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      uint ActivityID = 0,
      ulong CloseTime = 0,
      ulong OpenTime = 0,
      uint Rank = 0,
      VectorOffset RankListOffset = default(VectorOffset),
      ulong Score = 0) {
    // The three 8-byte fields go in first and the 4-byte ones after, which keeps padding low; the
    // slots come from the indices, not from this order.
    builder.StartObject(7);
    ActivityRankGetInfoReply.AddScore(builder, Score);
    ActivityRankGetInfoReply.AddOpenTime(builder, OpenTime);
    ActivityRankGetInfoReply.AddCloseTime(builder, CloseTime);
    ActivityRankGetInfoReply.AddRankList(builder, RankListOffset);
    ActivityRankGetInfoReply.AddRank(builder, Rank);
    ActivityRankGetInfoReply.AddActivityID(builder, ActivityID);
    ActivityRankGetInfoReply.AddRetCode(builder, RetCode);
    return ActivityRankGetInfoReply.EndActivityRankGetInfoReply(builder);
  }

  public static void StartActivityRankGetInfoReply(FlatBufferBuilder builder) { builder.StartObject(7); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddActivityID(FlatBufferBuilder builder, uint ActivityID) { builder.AddUint(1, ActivityID, 0); }
  public static void AddCloseTime(FlatBufferBuilder builder, ulong CloseTime) { builder.AddUlong(2, CloseTime, 0); }
  public static void AddOpenTime(FlatBufferBuilder builder, ulong OpenTime) { builder.AddUlong(3, OpenTime, 0); }
  public static void AddRank(FlatBufferBuilder builder, uint Rank) { builder.AddUint(4, Rank, 0); }
  public static void AddRankList(FlatBufferBuilder builder, VectorOffset RankListOffset) { builder.AddOffset(5, RankListOffset.Value, 0); }
  /// <summary>
  /// The builder writes backward, so the elements are added from last to first to come out in array
  /// order; StartVector gets an element size of 4 and an alignment of 4 for offsets.
  /// </summary>
  public static VectorOffset CreateRankListVector(FlatBufferBuilder builder, Offset<RankPlayerListInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// After this call, add each element's offset from last to first, then call EndVector on the
  /// builder.
  /// </summary>
  public static void StartRankListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddScore(FlatBufferBuilder builder, ulong Score) { builder.AddUlong(6, Score, 0); }
  public static Offset<ActivityRankGetInfoReply> EndActivityRankGetInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ActivityRankGetInfoReply>(o);
  }
};

}
