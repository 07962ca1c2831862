/*
 * Reads and writes the status reply: a 32-bit RetCode and one nested GameServerInfo table. The
 * nested table must be finished before StartGetServerStatusReply or CreateGetServerStatusReply,
 * because the builder can hold only one open table; its offset is then stored in slot 1.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1015 to GetServerStatus.
public struct GetServerStatusReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetServerStatusReply GetRootAsGetServerStatusReply(ByteBuffer _bb) { return GetRootAsGetServerStatusReply(_bb, new GetServerStatusReply()); }
  public static GetServerStatusReply GetRootAsGetServerStatusReply(ByteBuffer _bb, GetServerStatusReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetServerStatusReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Absent and sent-as-0 RetCode values read the same, as 0.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The slot stores a relative offset that __indirect follows to the GameServerInfo; a missing
  /// server gives null, so check before reading ServerStatus or other fields.
  /// </summary>
  public GameServerInfo? Server { get { int o = __p.__offset(6); return o != 0 ? (GameServerInfo?)(new GameServerInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<GetServerStatusReply> CreateGetServerStatusReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<GameServerInfo> ServerOffset = default(Offset<GameServerInfo>)) {
    builder.StartObject(2);
    GetServerStatusReply.AddServer(builder, ServerOffset);
    GetServerStatusReply.AddRetCode(builder, RetCode);
    return GetServerStatusReply.EndGetServerStatusReply(builder);
  }

  public static void StartGetServerStatusReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  /// <summary>
  /// A default Offset of 0 is skipped, leaving Server null for readers.
  /// </summary>
  public static void AddServer(FlatBufferBuilder builder, Offset<GameServerInfo> ServerOffset) { builder.AddOffset(1, ServerOffset.Value, 0); }
  public static Offset<GetServerStatusReply> EndGetServerStatusReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetServerStatusReply>(o);
  }
};

}
