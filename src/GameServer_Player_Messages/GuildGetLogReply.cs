/*
 * Carries the guild log list as a vector of GuildLogInfo tables. Readers call LogLength and then
 * Log(j) for each index. Writers build every GuildLogInfo first, pack their offsets with
 * CreateLogVector, and then add the vector to this table.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1740 to GuildGetLog.
public struct GuildGetLogReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GuildGetLogReply GetRootAsGuildGetLogReply(ByteBuffer _bb) { return GetRootAsGuildGetLogReply(_bb, new GuildGetLogReply()); }
  public static GuildGetLogReply GetRootAsGuildGetLogReply(ByteBuffer _bb, GuildGetLogReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GuildGetLogReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Each vector slot is a 4-byte offset, so entry 3 sits 12 bytes past the vector start, and
  /// __indirect follows that offset to the table. Keep j below LogLength, because no range check is
  /// made here; null means the vector is absent.
  /// </summary>
  public GuildLogInfo? Log(int j) { int o = __p.__offset(4); return o != 0 ? (GuildLogInfo?)(new GuildLogInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int LogLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GuildGetLogReply> CreateGuildGetLogReply(FlatBufferBuilder builder,
      VectorOffset LogOffset = default(VectorOffset)) {
    builder.StartObject(1);
    GuildGetLogReply.AddLog(builder, LogOffset);
    return GuildGetLogReply.EndGuildGetLogReply(builder);
  }

  public static void StartGuildGetLogReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddLog(FlatBufferBuilder builder, VectorOffset LogOffset) { builder.AddOffset(0, LogOffset.Value, 0); }
  /// <summary>
  /// Offsets are pushed from last to first because the builder fills the buffer backwards, which
  /// leaves data[0] as element 0.
  /// </summary>
  public static VectorOffset CreateLogVector(FlatBufferBuilder builder, Offset<GuildLogInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartLogVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GuildGetLogReply> EndGuildGetLogReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GuildGetLogReply>(o);
  }
};

}
