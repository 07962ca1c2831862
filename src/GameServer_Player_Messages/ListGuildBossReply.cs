/*
 * Reads and builds a reply whose single field is a vector of GuildBossInfo tables. Writers finish
 * each GuildBossInfo, pass their offsets to CreateBossVector, then wrap the resulting VectorOffset
 * in this table. Readers loop from 0 to BossLength and call Boss(j).
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1730 to ListGuildBoss.
public struct ListGuildBossReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ListGuildBossReply GetRootAsListGuildBossReply(ByteBuffer _bb) { return GetRootAsListGuildBossReply(_bb, new ListGuildBossReply()); }
  public static ListGuildBossReply GetRootAsListGuildBossReply(ByteBuffer _bb, ListGuildBossReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ListGuildBossReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Each call wraps a new GuildBossInfo struct over the buffer at the j-th offset. It returns null
  /// only when the whole vector is absent, not when the index is past the end.
  /// </summary>
  public GuildBossInfo? Boss(int j) { int o = __p.__offset(4); return o != 0 ? (GuildBossInfo?)(new GuildBossInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int BossLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<ListGuildBossReply> CreateListGuildBossReply(FlatBufferBuilder builder,
      VectorOffset BossOffset = default(VectorOffset)) {
    builder.StartObject(1);
    ListGuildBossReply.AddBoss(builder, BossOffset);
    return ListGuildBossReply.EndListGuildBossReply(builder);
  }

  public static void StartListGuildBossReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddBoss(FlatBufferBuilder builder, VectorOffset BossOffset) { builder.AddOffset(0, BossOffset.Value, 0); }
  /// <summary>
  /// An empty data array still writes a vector of length 0, which makes the field present rather
  /// than omitted, although both cases read as BossLength 0.
  /// </summary>
  public static VectorOffset CreateBossVector(FlatBufferBuilder builder, Offset<GuildBossInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartBossVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<ListGuildBossReply> EndListGuildBossReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ListGuildBossReply>(o);
  }
};

}
