/*
 * Reads and writes the five-field reply to a game-server choice: a return code, a player id, a
 * port, and two strings for a token and a server address. Strings are decoded from the buffer on
 * each access and are null when absent. Writers create both strings on the builder first, then
 * call CreateSelectGameServerReply, or the Start, Add and End methods.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1013 to SelectGameServer.
public struct SelectGameServerReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SelectGameServerReply GetRootAsSelectGameServerReply(ByteBuffer _bb) { return GetRootAsSelectGameServerReply(_bb, new SelectGameServerReply()); }
  public static SelectGameServerReply GetRootAsSelectGameServerReply(ByteBuffer _bb, SelectGameServerReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SelectGameServerReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint PlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public int ServerPort { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  /// <summary>
  /// __string follows the stored offset to a length-prefixed UTF-8 string and builds a new string
  /// on every call.
  /// </summary>
  public string PlayerToken { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public string ServerAddress { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  /// <summary>
  /// The StringOffset arguments come from the same builder. They must be made before StartObject,
  /// since no other object can be built while a table is open.
  /// </summary>
  public static Offset<SelectGameServerReply> CreateSelectGameServerReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      uint PlayerID = 0,
      int ServerPort = 0,
      StringOffset PlayerTokenOffset = default(StringOffset),
      StringOffset ServerAddressOffset = default(StringOffset)) {
    // Fields are added in reverse order. A default StringOffset has value 0, which AddOffset
    // skips, so that string reads back as null.
    builder.StartObject(5);
    SelectGameServerReply.AddServerAddress(builder, ServerAddressOffset);
    SelectGameServerReply.AddPlayerToken(builder, PlayerTokenOffset);
    SelectGameServerReply.AddServerPort(builder, ServerPort);
    SelectGameServerReply.AddPlayerID(builder, PlayerID);
    SelectGameServerReply.AddRetCode(builder, RetCode);
    return SelectGameServerReply.EndSelectGameServerReply(builder);
  }

  public static void StartSelectGameServerReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(1, PlayerID, 0); }
  public static void AddServerPort(FlatBufferBuilder builder, int ServerPort) { builder.AddInt(2, ServerPort, 0); }
  public static void AddPlayerToken(FlatBufferBuilder builder, StringOffset PlayerTokenOffset) { builder.AddOffset(3, PlayerTokenOffset.Value, 0); }
  public static void AddServerAddress(FlatBufferBuilder builder, StringOffset ServerAddressOffset) { builder.AddOffset(4, ServerAddressOffset.Value, 0); }
  public static Offset<SelectGameServerReply> EndSelectGameServerReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SelectGameServerReply>(o);
  }
};

}
