/*
 * Builds and reads the login request, whose only field is the Ticket string. Callers create the
 * ticket string with the builder before starting this table and pass its offset; a reader gets
 * null for Ticket when none was stored.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0001, sent by AG_TcpManager.SendLoginServer.
public struct Login : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static Login GetRootAsLogin(ByteBuffer _bb) { return GetRootAsLogin(_bb, new Login()); }
  public static Login GetRootAsLogin(ByteBuffer _bb, Login obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public Login __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Each read decodes a new string from the buffer bytes.
  /// </summary>
  public string Ticket { get { int o = __p.__offset(4); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  public static Offset<Login> CreateLogin(FlatBufferBuilder builder,
      StringOffset TicketOffset = default(StringOffset)) {
    builder.StartObject(1);
    Login.AddTicket(builder, TicketOffset);
    return Login.EndLogin(builder);
  }

  public static void StartLogin(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A default StringOffset of 0 is skipped, so the table is sent with no stored field.
  /// </summary>
  public static void AddTicket(FlatBufferBuilder builder, StringOffset TicketOffset) { builder.AddOffset(0, TicketOffset.Value, 0); }
  public static Offset<Login> EndLogin(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<Login>(o);
  }
};

}
