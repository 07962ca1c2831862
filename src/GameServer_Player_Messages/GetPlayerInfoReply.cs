/*
 * Reads and writes a two-slot FlatBuffers table: a uint RetCode and an offset to a PlayerInfo
 * table. The PlayerInfo table must be built before StartObject(2) and its offset passed in.
 * Readers get it back through Player as a view over the same buffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1300 to GetPlayerInfo.
public struct GetPlayerInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayerInfoReply GetRootAsGetPlayerInfoReply(ByteBuffer _bb) { return GetRootAsGetPlayerInfoReply(_bb, new GetPlayerInfoReply()); }
  public static GetPlayerInfoReply GetRootAsGetPlayerInfoReply(ByteBuffer _bb, GetPlayerInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayerInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Returns null when slot 1 is empty, for example when CreateGetPlayerInfoReply got the default
  /// PlayerOffset of 0, which the builder does not store.
  /// </summary>
  public PlayerInfo? Player { get { int o = __p.__offset(6); return o != 0 ? (PlayerInfo?)(new PlayerInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<GetPlayerInfoReply> CreateGetPlayerInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<PlayerInfo> PlayerOffset = default(Offset<PlayerInfo>)) {
    builder.StartObject(2);
    // The offset is added before RetCode. Both are 4 bytes and each Add writes its own slot, so
    // this order does not affect reading.
    GetPlayerInfoReply.AddPlayer(builder, PlayerOffset);
    GetPlayerInfoReply.AddRetCode(builder, RetCode);
    return GetPlayerInfoReply.EndGetPlayerInfoReply(builder);
  }

  public static void StartGetPlayerInfoReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddPlayer(FlatBufferBuilder builder, Offset<PlayerInfo> PlayerOffset) { builder.AddOffset(1, PlayerOffset.Value, 0); }
  public static Offset<GetPlayerInfoReply> EndGetPlayerInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayerInfoReply>(o);
  }
};

}
