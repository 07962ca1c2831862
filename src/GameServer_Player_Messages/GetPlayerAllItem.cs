/*
 * Reads and writes a one-slot FlatBuffers table whose ushort Reserved sits in slot 0.
 * CreateGetPlayerAllItem or the Start/Add/End calls build it, and GetRootAsGetPlayerAllItem reads
 * it.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0306, sent by AG_TcpManager.SendGetPlayerAllItem.
public struct GetPlayerAllItem : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayerAllItem GetRootAsGetPlayerAllItem(ByteBuffer _bb) { return GetRootAsGetPlayerAllItem(_bb, new GetPlayerAllItem()); }
  public static GetPlayerAllItem GetRootAsGetPlayerAllItem(ByteBuffer _bb, GetPlayerAllItem obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayerAllItem __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable offset 4 maps to slot 0; when the vtable entry is 0, the field was never written and 0
  /// is returned.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetPlayerAllItem> CreateGetPlayerAllItem(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetPlayerAllItem.AddReserved(builder, Reserved);
    return GetPlayerAllItem.EndGetPlayerAllItem(builder);
  }

  public static void StartGetPlayerAllItem(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// The builder skips the field when Reserved equals the default 0, so a zero costs no bytes and
  /// still reads back as 0.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetPlayerAllItem> EndGetPlayerAllItem(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayerAllItem>(o);
  }
};

}
