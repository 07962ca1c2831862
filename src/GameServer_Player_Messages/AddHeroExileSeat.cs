/*
 * Packs a request with one 16-bit Reserved field, slot 0, into a table, and reads it back from the
 * root of a received buffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0318, sent by AG_TcpManager.SendAddHeroExileSeat.
public struct AddHeroExileSeat : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AddHeroExileSeat GetRootAsAddHeroExileSeat(ByteBuffer _bb) { return GetRootAsAddHeroExileSeat(_bb, new AddHeroExileSeat()); }
  public static AddHeroExileSeat GetRootAsAddHeroExileSeat(ByteBuffer _bb, AddHeroExileSeat obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AddHeroExileSeat __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable offset 4 is slot 0. A buffer written with Reserved 0 has no entry there, and this
  /// returns 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<AddHeroExileSeat> CreateAddHeroExileSeat(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    AddHeroExileSeat.AddReserved(builder, Reserved);
    return AddHeroExileSeat.EndAddHeroExileSeat(builder);
  }

  /// <summary>
  /// Opens a table with room for one slot. AddReserved and EndAddHeroExileSeat must follow on the
  /// same builder before any other object is started.
  /// </summary>
  public static void StartAddHeroExileSeat(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<AddHeroExileSeat> EndAddHeroExileSeat(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<AddHeroExileSeat>(o);
  }
};

}
