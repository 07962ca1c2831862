/*
 * Reads and writes the recommended server reply: a 32-bit RetCode plus one nested GameServerInfo
 * table. The server table, and its name, must be built before this table starts, and its offset is
 * then stored in slot 1.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1014 to GetRecomendServer.
public struct GetRecomendServerReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetRecomendServerReply GetRootAsGetRecomendServerReply(ByteBuffer _bb) { return GetRootAsGetRecomendServerReply(_bb, new GetRecomendServerReply()); }
  public static GetRecomendServerReply GetRootAsGetRecomendServerReply(ByteBuffer _bb, GetRecomendServerReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetRecomendServerReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The field holds a relative offset to the nested table, which __indirect resolves; when the
  /// server was left out the getter returns null, so callers test HasValue first.
  /// </summary>
  public GameServerInfo? Server { get { int o = __p.__offset(6); return o != 0 ? (GameServerInfo?)(new GameServerInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<GetRecomendServerReply> CreateGetRecomendServerReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<GameServerInfo> ServerOffset = default(Offset<GameServerInfo>)) {
    builder.StartObject(2);
    // Adding the offset before RetCode does not change where readers find them, since each goes
    // into its own slot.
    GetRecomendServerReply.AddServer(builder, ServerOffset);
    GetRecomendServerReply.AddRetCode(builder, RetCode);
    return GetRecomendServerReply.EndGetRecomendServerReply(builder);
  }

  public static void StartGetRecomendServerReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddServer(FlatBufferBuilder builder, Offset<GameServerInfo> ServerOffset) { builder.AddOffset(1, ServerOffset.Value, 0); }
  public static Offset<GetRecomendServerReply> EndGetRecomendServerReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetRecomendServerReply>(o);
  }
};

}
