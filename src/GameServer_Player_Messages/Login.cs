/*
 * Reads and builds a login request holding an unsigned 32-bit PlayerID and a Token string. The
 * token is written as its own string object before the table starts, and the table stores only an
 * offset to it.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0201, sent by AG_TcpManager.SendLoginPlayer.
public struct Login : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static Login GetRootAsLogin(ByteBuffer _bb) { return GetRootAsLogin(_bb, new Login()); }
  public static Login GetRootAsLogin(ByteBuffer _bb, Login obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public Login __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// __string follows the stored offset and decodes the length-prefixed UTF-8 bytes into a new
  /// string. An omitted token reads as null.
  /// </summary>
  public string Token { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  public static Offset<Login> CreateLogin(FlatBufferBuilder builder,
      uint PlayerID = 0,
      StringOffset TokenOffset = default(StringOffset)) {
    // The token string must be created on this builder before CreateLogin is called. StartObject
    // opens the table, and strings cannot be written while it is open.
    builder.StartObject(2);
    Login.AddToken(builder, TokenOffset);
    Login.AddPlayerID(builder, PlayerID);
    return Login.EndLogin(builder);
  }

  public static void StartLogin(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static void AddToken(FlatBufferBuilder builder, StringOffset TokenOffset) { builder.AddOffset(1, TokenOffset.Value, 0); }
  public static Offset<Login> EndLogin(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Login>(o);
  }
};

}
