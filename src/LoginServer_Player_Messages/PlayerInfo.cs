/*
 * Reads and writes a FlatBuffers table of three scalars: a level and two ids. Readers wrap a
 * received buffer with GetRootAsPlayerInfo and read each field through the table's vtable. Writers
 * call CreatePlayerInfo on one builder, or StartPlayerInfo, the Add methods and EndPlayerInfo in
 * that order.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Table read from GetPlayersReply.Players.
public struct PlayerInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PlayerInfo GetRootAsPlayerInfo(ByteBuffer _bb) { return GetRootAsPlayerInfo(_bb, new PlayerInfo()); }
  /// <summary>
  /// The root table lies at Position plus the 32-bit offset stored there. For example, reading 12
  /// at Position 0 puts the table at 12.
  /// </summary>
  public static PlayerInfo GetRootAsPlayerInfo(ByteBuffer _bb, PlayerInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PlayerInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slots 4, 6 and 8 are field indexes 0, 1 and 2. A field that was never written gives offset 0
  /// and reads as 0.
  /// </summary>
  public ushort Level { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint PlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint ServerID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<PlayerInfo> CreatePlayerInfo(FlatBufferBuilder builder,
      ushort Level = 0,
      uint PlayerID = 0,
      uint ServerID = 0) {
    builder.StartObject(3);
    // The 4-byte ids are added before the 2-byte Level, which keeps alignment padding low.
    PlayerInfo.AddServerID(builder, ServerID);
    PlayerInfo.AddPlayerID(builder, PlayerID);
    PlayerInfo.AddLevel(builder, Level);
    return PlayerInfo.EndPlayerInfo(builder);
  }

  public static void StartPlayerInfo(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddLevel(FlatBufferBuilder builder, ushort Level) { builder.AddUshort(0, Level, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(1, PlayerID, 0); }
  public static void AddServerID(FlatBufferBuilder builder, uint ServerID) { builder.AddUint(2, ServerID, 0); }
  public static Offset<PlayerInfo> EndPlayerInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PlayerInfo>(o);
  }
};

}
