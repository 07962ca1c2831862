/*
 * Carries a boss ID and a vector of GuildBossRankInfo tables. Writers build each GuildBossRankInfo
 * first and pack their offsets with CreateRankVector, or with StartRankVector and manual adds.
 * They then pass the resulting VectorOffset to CreateGetGuildBossRankReply. Readers call GetRoot,
 * then iterate Rank(j) for j below RankLength.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1733 to GetGuildBossRank.
public struct GetGuildBossRankReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetGuildBossRankReply GetRootAsGetGuildBossRankReply(ByteBuffer _bb) { return GetRootAsGetGuildBossRankReply(_bb, new GetGuildBossRankReply()); }
  public static GetGuildBossRankReply GetRootAsGetGuildBossRankReply(ByteBuffer _bb, GetGuildBossRankReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetGuildBossRankReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint BossID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Each vector element is a 4-byte offset, so element j sits at the vector's data start plus j*4,
  /// and __indirect follows it to the table. j is not range-checked here, so keep 0 &lt;= j &lt;
  /// RankLength; a missing vector yields null.
  /// </summary>
  public GuildBossRankInfo? Rank(int j) { int o = __p.__offset(6); return o != 0 ? (GuildBossRankInfo?)(new GuildBossRankInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int RankLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetGuildBossRankReply> CreateGetGuildBossRankReply(FlatBufferBuilder builder,
      uint BossID = 0,
      VectorOffset RankOffset = default(VectorOffset)) {
    builder.StartObject(2);
    // The Rank vector must already be finished before StartObject, because the builder cannot
    // write a vector while a table is open.
    GetGuildBossRankReply.AddRank(builder, RankOffset);
    GetGuildBossRankReply.AddBossID(builder, BossID);
    return GetGuildBossRankReply.EndGetGuildBossRankReply(builder);
  }

  public static void StartGetGuildBossRankReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddBossID(FlatBufferBuilder builder, uint BossID) { builder.AddUint(0, BossID, 0); }
  public static void AddRank(FlatBufferBuilder builder, VectorOffset RankOffset) { builder.AddOffset(1, RankOffset.Value, 0); }
  /// <summary>
  /// The builder fills its buffer from the end backwards, so adding elements from last to first
  /// leaves them in array order; an empty array yields a zero-length vector.
  /// </summary>
  public static VectorOffset CreateRankVector(FlatBufferBuilder builder, Offset<GuildBossRankInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartRankVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GetGuildBossRankReply> EndGetGuildBossRankReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetGuildBossRankReply>(o);
  }
};

}
