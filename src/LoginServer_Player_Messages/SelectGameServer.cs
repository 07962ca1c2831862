/*
 * Builds and reads the two-field FlatBuffers table for choosing a game server: a server id and an
 * OS code. Build it with CreateSelectGameServer on one builder, or with StartSelectGameServer, the
 * Add calls and EndSelectGameServer in that order. Read it with GetRootAsSelectGameServer, which
 * only wraps the buffer and decodes nothing until a field is read.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0013, sent by AG_TcpManager.SendSelectGameServer.
public struct SelectGameServer : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SelectGameServer GetRootAsSelectGameServer(ByteBuffer _bb) { return GetRootAsSelectGameServer(_bb, new SelectGameServer()); }
  public static SelectGameServer GetRootAsSelectGameServer(ByteBuffer _bb, SelectGameServer obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SelectGameServer __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint ServerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// OSCode is at vtable slot 6, field index 1, and a missing field reads as 0.
  /// </summary>
  public uint OSCode { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<SelectGameServer> CreateSelectGameServer(FlatBufferBuilder builder,
      uint ServerID = 0,
      uint OSCode = 0) {
    builder.StartObject(2);
    SelectGameServer.AddOSCode(builder, OSCode);
    SelectGameServer.AddServerID(builder, ServerID);
    return SelectGameServer.EndSelectGameServer(builder);
  }

  public static void StartSelectGameServer(FlatBufferBuilder builder) { builder.StartObject(2); }
  /// <summary>
  /// The third argument of AddUint is the default. A ServerID of 0 is not written, and the reader
  /// still returns 0 for it.
  /// </summary>
  public static void AddServerID(FlatBufferBuilder builder, uint ServerID) { builder.AddUint(0, ServerID, 0); }
  public static void AddOSCode(FlatBufferBuilder builder, uint OSCode) { builder.AddUint(1, OSCode, 0); }
  public static Offset<SelectGameServer> EndSelectGameServer(FlatBufferBuilder builder) {
    // EndObject writes the vtable and returns the table's offset, which Offset wraps for the
    // caller.
    int o = builder.EndObject();
    return new Offset<SelectGameServer>(o);
  }
};

}
