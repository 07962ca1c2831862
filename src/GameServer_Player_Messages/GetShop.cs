/*
 * Reads and writes a one-slot FlatBuffers table carrying a ushort ShopType. CreateGetShop builds
 * it, and GetRootAsGetShop views a received buffer without copying.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0600, sent by AG_TcpManager.SendGetShop.
public struct GetShop : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetShop GetRootAsGetShop(ByteBuffer _bb) { return GetRootAsGetShop(_bb, new GetShop()); }
  public static GetShop GetRootAsGetShop(ByteBuffer _bb, GetShop obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetShop __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot 0 sits at vtable offset 4; a missing slot and a ShopType of 0 both read as 0.
  /// </summary>
  public ushort ShopType { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetShop> CreateGetShop(FlatBufferBuilder builder,
      ushort ShopType = 0) {
    builder.StartObject(1);
    GetShop.AddShopType(builder, ShopType);
    return GetShop.EndGetShop(builder);
  }

  public static void StartGetShop(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddShopType(FlatBufferBuilder builder, ushort ShopType) { builder.AddUshort(0, ShopType, 0); }
  /// <summary>
  /// EndObject writes or reuses a matching vtable and returns the table's offset, which the caller
  /// passes to Finish or to a parent table.
  /// </summary>
  public static Offset<GetShop> EndGetShop(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetShop>(o);
  }
};

}
