/*
 * Wraps a request table whose only field is an optional ushort Reserved in slot 0.
 * GetRootAsGetEventHint reads it, and CreateGetEventHint, or the StartGetEventHint, AddReserved,
 * EndGetEventHint sequence, writes it.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x03C0, sent by AG_TcpManager.SendGetEventHint.
public struct GetEventHint : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetEventHint GetRootAsGetEventHint(ByteBuffer _bb) { return GetRootAsGetEventHint(_bb, new GetEventHint()); }
  public static GetEventHint GetRootAsGetEventHint(ByteBuffer _bb, GetEventHint obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetEventHint __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable offset 4 is slot 0; a zero result means either the field was absent or it held 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetEventHint> CreateGetEventHint(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetEventHint.AddReserved(builder, Reserved);
    return GetEventHint.EndGetEventHint(builder);
  }

  public static void StartGetEventHint(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  /// <summary>
  /// EndObject closes the table begun by StartGetEventHint, so no other object may be started
  /// between those two calls.
  /// </summary>
  public static Offset<GetEventHint> EndGetEventHint(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetEventHint>(o);
  }
};

}
