/*
 * Reads and writes a one-slot FlatBuffers table carrying a ulong ServerTime. The getter reads it
 * in place from the shared ByteBuffer and yields 0 when the slot is absent.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1202 to GetServerTime.
public struct GetServerTimeReply : IFlatbufferObject
{
  private Table __p;
  /// <summary>
  /// Exposes the buffer this view reads from; the struct itself holds only that reference and a
  /// position.
  /// </summary>
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetServerTimeReply GetRootAsGetServerTimeReply(ByteBuffer _bb) { return GetRootAsGetServerTimeReply(_bb, new GetServerTimeReply()); }
  public static GetServerTimeReply GetRootAsGetServerTimeReply(ByteBuffer _bb, GetServerTimeReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetServerTimeReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// The 8-byte value is returned as stored; this code applies no unit or epoch conversion.
  /// </summary>
  public ulong ServerTime { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<GetServerTimeReply> CreateGetServerTimeReply(FlatBufferBuilder builder,
      ulong ServerTime = 0) {
    builder.StartObject(1);
    GetServerTimeReply.AddServerTime(builder, ServerTime);
    return GetServerTimeReply.EndGetServerTimeReply(builder);
  }

  public static void StartGetServerTimeReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// Passing 0 leaves the slot out entirely, and readers then see 0 through the absent-slot
  /// default.
  /// </summary>
  public static void AddServerTime(FlatBufferBuilder builder, ulong ServerTime) { builder.AddUlong(0, ServerTime, 0); }
  public static Offset<GetServerTimeReply> EndGetServerTimeReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetServerTimeReply>(o);
  }
};

}
