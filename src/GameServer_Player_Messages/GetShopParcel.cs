/*
 * Reads and writes a one-slot FlatBuffers table carrying a ushort Reserved. It is built with
 * CreateGetShopParcel or Start/Add/End and read with GetRootAsGetShopParcel.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0602, sent by AG_TcpManager.SendGetShopParcel.
public struct GetShopParcel : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetShopParcel GetRootAsGetShopParcel(ByteBuffer _bb) { return GetRootAsGetShopParcel(_bb, new GetShopParcel()); }
  /// <summary>
  /// Repoints the passed struct at the buffer's root and returns it. Since obj is copied in by
  /// value, only the returned value carries the new position.
  /// </summary>
  public static GetShopParcel GetRootAsGetShopParcel(ByteBuffer _bb, GetShopParcel obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetShopParcel __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetShopParcel> CreateGetShopParcel(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetShopParcel.AddReserved(builder, Reserved);
    return GetShopParcel.EndGetShopParcel(builder);
  }

  public static void StartGetShopParcel(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A Reserved of 0 matches the default and is skipped, yet it still reads back as 0.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetShopParcel> EndGetShopParcel(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetShopParcel>(o);
  }
};

}
