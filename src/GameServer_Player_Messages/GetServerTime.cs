/*
 * Reads and writes a one-slot FlatBuffers table carrying a ushort Reserved. CreateGetServerTime
 * builds it, and GetRootAsGetServerTime views a received buffer in place.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0202, sent by AG_TcpManager.SendGetServerTime.
public struct GetServerTime : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetServerTime GetRootAsGetServerTime(ByteBuffer _bb) { return GetRootAsGetServerTime(_bb, new GetServerTime()); }
  /// <summary>
  /// The int stored at Position is relative to Position, so a message starting partway into the
  /// buffer still finds its table; for example, Position 8 plus a stored 12 gives byte 20.
  /// </summary>
  public static GetServerTime GetRootAsGetServerTime(ByteBuffer _bb, GetServerTime obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetServerTime __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetServerTime> CreateGetServerTime(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetServerTime.AddReserved(builder, Reserved);
    return GetServerTime.EndGetServerTime(builder);
  }

  public static void StartGetServerTime(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A Reserved of 0 equals the default and is not written.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetServerTime> EndGetServerTime(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetServerTime>(o);
  }
};

}
