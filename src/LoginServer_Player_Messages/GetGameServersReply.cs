/*
 * Reads and writes the server list reply: one vector field of offsets, each pointing to a
 * GameServerInfo table in the same buffer. Each GameServerInfo and its name must be finished
 * before StartServersVector or CreateServersVector, and the vector before this table starts, since
 * the builder allows only one open object at a time.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1011 to GetGameServers.
public struct GetGameServersReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetGameServersReply GetRootAsGetGameServersReply(ByteBuffer _bb) { return GetRootAsGetGameServersReply(_bb, new GetGameServersReply()); }
  public static GetGameServersReply GetRootAsGetGameServersReply(ByteBuffer _bb, GetGameServersReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetGameServersReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Element j is the 4-byte offset at j * 4 into the vector, followed by __indirect to the server
  /// table; callers keep j below ServersLength, and get null when the list was not sent.
  /// </summary>
  public GameServerInfo? Servers(int j) { int o = __p.__offset(4); return o != 0 ? (GameServerInfo?)(new GameServerInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// An absent vector reads as length 0, so a loop over it simply runs no times.
  /// </summary>
  public int ServersLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetGameServersReply> CreateGetGameServersReply(FlatBufferBuilder builder,
      VectorOffset ServersOffset = default(VectorOffset)) {
    builder.StartObject(1);
    GetGameServersReply.AddServers(builder, ServersOffset);
    return GetGameServersReply.EndGetGameServersReply(builder);
  }

  public static void StartGetGameServersReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddServers(FlatBufferBuilder builder, VectorOffset ServersOffset) { builder.AddOffset(0, ServersOffset.Value, 0); }
  public static VectorOffset CreateServersVector(FlatBufferBuilder builder, Offset<GameServerInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartServersVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GetGameServersReply> EndGetGameServersReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetGameServersReply>(o);
  }
};

}
