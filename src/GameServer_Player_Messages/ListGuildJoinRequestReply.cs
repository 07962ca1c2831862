/*
 * Reads and builds a reply that holds a vector of GuildJoinRequestInfo tables. Offsets to these
 * tables are gathered by CreateRequestVector or StartRequestVector, and the resulting VectorOffset
 * is stored in slot 0 of this one-slot table.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1708 to ListGuildJoinRequest.
public struct ListGuildJoinRequestReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ListGuildJoinRequestReply GetRootAsListGuildJoinRequestReply(ByteBuffer _bb) { return GetRootAsListGuildJoinRequestReply(_bb, new ListGuildJoinRequestReply()); }
  public static ListGuildJoinRequestReply GetRootAsListGuildJoinRequestReply(ByteBuffer _bb, ListGuildJoinRequestReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ListGuildJoinRequestReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// For element j the reader steps 4 × j bytes into the vector's data, reads the relative offset
  /// there and follows it; with j = 3 that is 12 bytes in. No range check on j is made here.
  /// </summary>
  public GuildJoinRequestInfo? Request(int j) { int o = __p.__offset(4); return o != 0 ? (GuildJoinRequestInfo?)(new GuildJoinRequestInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int RequestLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<ListGuildJoinRequestReply> CreateListGuildJoinRequestReply(FlatBufferBuilder builder,
      VectorOffset RequestOffset = default(VectorOffset)) {
    builder.StartObject(1);
    ListGuildJoinRequestReply.AddRequest(builder, RequestOffset);
    return ListGuildJoinRequestReply.EndListGuildJoinRequestReply(builder);
  }

  public static void StartListGuildJoinRequestReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddRequest(FlatBufferBuilder builder, VectorOffset RequestOffset) { builder.AddOffset(0, RequestOffset.Value, 0); }
  /// <summary>
  /// Elements are pushed in reverse, from data[Length−1] down to data[0], because the builder grows
  /// toward lower addresses. Request(0) then returns the table of data[0].
  /// </summary>
  public static VectorOffset CreateRequestVector(FlatBufferBuilder builder, Offset<GuildJoinRequestInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartRequestVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<ListGuildJoinRequestReply> EndListGuildJoinRequestReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ListGuildJoinRequestReply>(o);
  }
};

}
