/*
 * Reads and writes a one-slot FlatBuffers table carrying a ushort Reserved. It is built with
 * CreateGetPrison or Start/Add/End and read with GetRootAsGetPrison.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0421, sent by AG_TcpManager.SendGetPrison.
public struct GetPrison : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPrison GetRootAsGetPrison(ByteBuffer _bb) { return GetRootAsGetPrison(_bb, new GetPrison()); }
  /// <summary>
  /// Returns obj repointed at this buffer's root. Because obj is a struct passed by value, the
  /// caller's own variable stays unchanged unless it takes the return value.
  /// </summary>
  public static GetPrison GetRootAsGetPrison(ByteBuffer _bb, GetPrison obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPrison __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetPrison> CreateGetPrison(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetPrison.AddReserved(builder, Reserved);
    return GetPrison.EndGetPrison(builder);
  }

  public static void StartGetPrison(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A Reserved of 0 equals the default, so the builder writes nothing for it.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetPrison> EndGetPrison(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPrison>(o);
  }
};

}
