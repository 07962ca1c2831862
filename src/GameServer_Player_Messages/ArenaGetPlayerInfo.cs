/*
 * Builds and reads the arena player-info request, a one-field table whose slot 0 holds a uint
 * PlayerID. It is written with CreateArenaGetPlayerInfo, or with Start, AddPlayerID and End in
 * that order, and read back through GetRoot.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x080A, sent by AG_TcpManager.SendArenaGetPlayerInfo.
public struct ArenaGetPlayerInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaGetPlayerInfo GetRootAsArenaGetPlayerInfo(ByteBuffer _bb) { return GetRootAsArenaGetPlayerInfo(_bb, new ArenaGetPlayerInfo()); }
  public static ArenaGetPlayerInfo GetRootAsArenaGetPlayerInfo(ByteBuffer _bb, ArenaGetPlayerInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaGetPlayerInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A PlayerID of 0 and an absent field both read as 0, because AddPlayerID skips the default
  /// value.
  /// </summary>
  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<ArenaGetPlayerInfo> CreateArenaGetPlayerInfo(FlatBufferBuilder builder,
      uint PlayerID = 0) {
    builder.StartObject(1);
    ArenaGetPlayerInfo.AddPlayerID(builder, PlayerID);
    return ArenaGetPlayerInfo.EndArenaGetPlayerInfo(builder);
  }

  public static void StartArenaGetPlayerInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  /// <summary>
  /// Closes the table opened by StartArenaGetPlayerInfo and returns its offset in the builder.
  /// </summary>
  public static Offset<ArenaGetPlayerInfo> EndArenaGetPlayerInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaGetPlayerInfo>(o);
  }
};

}
