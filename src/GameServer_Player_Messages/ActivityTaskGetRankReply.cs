/*
 * Carries a ranking reply: a vector of RankPlayerListInfo tables, a type id, a rank and a 64-bit
 * score. All are read lazily from the ByteBuffer through the Table held in __p. Slot 0 is the rank
 * list, and there is no return code field. To build one, finish each RankPlayerListInfo and the
 * list vector first, then open this table.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x3112 to ActivityTaskGetRank.
public struct ActivityTaskGetRankReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ActivityTaskGetRankReply GetRootAsActivityTaskGetRankReply(ByteBuffer _bb) { return GetRootAsActivityTaskGetRankReply(_bb, new ActivityTaskGetRankReply()); }
  public static ActivityTaskGetRankReply GetRootAsActivityTaskGetRankReply(ByteBuffer _bb, ActivityTaskGetRankReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ActivityTaskGetRankReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Index j selects the 4-byte offset at vector start plus j times 4, and it must be below
  /// RankListLength because it is not checked.
  /// </summary>
  public RankPlayerListInfo? RankList(int j) { int o = __p.__offset(4); return o != 0 ? (RankPlayerListInfo?)(new RankPlayerListInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int RankListLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ushort TypeID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint Rank { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Read as an unsigned 64-bit value. A stored 0 and a missing field cannot be told apart.
  /// </summary>
  public ulong Score { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<ActivityTaskGetRankReply> CreateActivityTaskGetRankReply(FlatBufferBuilder builder,
      VectorOffset RankListOffset = default(VectorOffset),
      ushort TypeID = 0,
      uint Rank = 0,
      ulong Score = 0) {
    builder.StartObject(4);
    // Fields are added widest first: the 8-byte score, then the 4-byte rank and list offset, then
    // the 2-byte type id.
    ActivityTaskGetRankReply.AddScore(builder, Score);
    ActivityTaskGetRankReply.AddRank(builder, Rank);
    ActivityTaskGetRankReply.AddRankList(builder, RankListOffset);
    ActivityTaskGetRankReply.AddTypeID(builder, TypeID);
    return ActivityTaskGetRankReply.EndActivityTaskGetRankReply(builder);
  }

  public static void StartActivityTaskGetRankReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRankList(FlatBufferBuilder builder, VectorOffset RankListOffset) { builder.AddOffset(0, RankListOffset.Value, 0); }
  /// <summary>
  /// The loop runs in reverse because the builder prepends. For an array of length 3, data[2] is
  /// written first and data[0] last, which leaves data[0] at index 0.
  /// </summary>
  public static VectorOffset CreateRankListVector(FlatBufferBuilder builder, Offset<RankPlayerListInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartRankListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddTypeID(FlatBufferBuilder builder, ushort TypeID) { builder.AddUshort(1, TypeID, 0); }
  public static void AddRank(FlatBufferBuilder builder, uint Rank) { builder.AddUint(2, Rank, 0); }
  public static void AddScore(FlatBufferBuilder builder, ulong Score) { builder.AddUlong(3, Score, 0); }
  public static Offset<ActivityTaskGetRankReply> EndActivityTaskGetRankReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ActivityTaskGetRankReply>(o);
  }
};

}
