/*
 * Builds and reads the request for the player list, with one 16-bit OSType field. An OSType of 0
 * equals the default and is not stored unless the builder forces defaults, and the reader gives 0
 * for an absent field, so both come out the same.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0012, sent by AG_TcpManager.SendGetPlayers.
public struct GetPlayers : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayers GetRootAsGetPlayers(ByteBuffer _bb) { return GetRootAsGetPlayers(_bb, new GetPlayers()); }
  public static GetPlayers GetRootAsGetPlayers(ByteBuffer _bb, GetPlayers obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayers __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Read from vtable entry 4, the slot AddOSType writes as field 0.
  /// </summary>
  public ushort OSType { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetPlayers> CreateGetPlayers(FlatBufferBuilder builder,
      ushort OSType = 0) {
    builder.StartObject(1);
    GetPlayers.AddOSType(builder, OSType);
    return GetPlayers.EndGetPlayers(builder);
  }

  public static void StartGetPlayers(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddOSType(FlatBufferBuilder builder, ushort OSType) { builder.AddUshort(0, OSType, 0); }
  public static Offset<GetPlayers> EndGetPlayers(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayers>(o);
  }
};

}
