/*
 * Wraps a request table with one optional ushort Reserved in slot 0. It is decoded through
 * GetRootAsGetExiledGirl and encoded through CreateGetExiledGirl, or through StartGetExiledGirl,
 * AddReserved and EndGetExiledGirl in order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0332, sent by AG_TcpManager.SendGetExiledGirl.
public struct GetExiledGirl : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetExiledGirl GetRootAsGetExiledGirl(ByteBuffer _bb) { return GetRootAsGetExiledGirl(_bb, new GetExiledGirl()); }
  /// <summary>
  /// Reads the root offset at the buffer's Position rather than at byte 0, so bytes before Position
  /// are skipped; a Position of 16 with a stored 20 places the table at byte 36.
  /// </summary>
  public static GetExiledGirl GetRootAsGetExiledGirl(ByteBuffer _bb, GetExiledGirl obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetExiledGirl __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetExiledGirl> CreateGetExiledGirl(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetExiledGirl.AddReserved(builder, Reserved);
    return GetExiledGirl.EndGetExiledGirl(builder);
  }

  public static void StartGetExiledGirl(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetExiledGirl> EndGetExiledGirl(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetExiledGirl>(o);
  }
};

}
