/*
 * Builds and reads a request table with a single 16-bit Reserved field in slot 0. A Reserved of 0
 * equals the default given to AddUshort, so the builder omits it and the message carries an empty
 * table. The getter then finds no vtable entry and returns 0.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0A30, sent by AG_TcpManager.SendGetSignin.
public struct GetSignin : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  /// <summary>
  /// Wraps the buffer in a new struct. The overload below reads the root offset at Position and
  /// points the table there.
  /// </summary>
  public static GetSignin GetRootAsGetSignin(ByteBuffer _bb) { return GetRootAsGetSignin(_bb, new GetSignin()); }
  public static GetSignin GetRootAsGetSignin(ByteBuffer _bb, GetSignin obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetSignin __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetSignin> CreateGetSignin(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetSignin.AddReserved(builder, Reserved);
    return GetSignin.EndGetSignin(builder);
  }

  public static void StartGetSignin(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetSignin> EndGetSignin(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetSignin>(o);
  }
};

}
