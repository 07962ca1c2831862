/*
 * Maps one game server record in a FlatBuffers buffer, used as an element of a server list or as a
 * single nested server. Properties read straight from the buffer on each access, and a missing
 * field gives 0 or null. Writers must create the name string before starting the table, then add
 * the fields and end it to get the offset a parent table stores.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Table read from GetGameServersReply.Servers, GetRecomendServerReply.Server....
public struct GameServerInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GameServerInfo GetRootAsGameServerInfo(ByteBuffer _bb) { return GetRootAsGameServerInfo(_bb, new GameServerInfo()); }
  public static GameServerInfo GetRootAsGameServerInfo(ByteBuffer _bb, GameServerInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GameServerInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint ServerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string ServerName { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  /// <summary>
  /// ServerStatus is a 16-bit field in slot 2; a status of 0 equals the default, so the builder
  /// leaves it out and it reads back as 0.
  /// </summary>
  public ushort ServerStatus { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GameServerInfo> CreateGameServerInfo(FlatBufferBuilder builder,
      uint ServerID = 0,
      StringOffset ServerNameOffset = default(StringOffset),
      ushort ServerStatus = 0) {
    builder.StartObject(3);
    // Adding the 4-byte fields before the 2-byte one keeps alignment padding low; each field's
    // slot, not the call order, decides where readers find it.
    GameServerInfo.AddServerName(builder, ServerNameOffset);
    GameServerInfo.AddServerID(builder, ServerID);
    GameServerInfo.AddServerStatus(builder, ServerStatus);
    return GameServerInfo.EndGameServerInfo(builder);
  }

  public static void StartGameServerInfo(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddServerID(FlatBufferBuilder builder, uint ServerID) { builder.AddUint(0, ServerID, 0); }
  public static void AddServerName(FlatBufferBuilder builder, StringOffset ServerNameOffset) { builder.AddOffset(1, ServerNameOffset.Value, 0); }
  public static void AddServerStatus(FlatBufferBuilder builder, ushort ServerStatus) { builder.AddUshort(2, ServerStatus, 0); }
  public static Offset<GameServerInfo> EndGameServerInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GameServerInfo>(o);
  }
};

}
