/*
 * Holds a request table with a single 16-bit Reserved field in slot 0. Writers go through
 * CreateAddGirlExileSeat, or StartAddGirlExileSeat, AddReserved and EndAddGirlExileSeat. Readers
 * start from GetRootAsAddGirlExileSeat.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0335, sent by AG_TcpManager.SendAddGirlExileSeat.
public struct AddGirlExileSeat : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AddGirlExileSeat GetRootAsAddGirlExileSeat(ByteBuffer _bb) { return GetRootAsAddGirlExileSeat(_bb, new AddGirlExileSeat()); }
  /// <summary>
  /// The root offset is read as a 4-byte int at the buffer's Position and added to it, so the
  /// buffer must be positioned at the start of the finished message.
  /// </summary>
  public static AddGirlExileSeat GetRootAsAddGirlExileSeat(ByteBuffer _bb, AddGirlExileSeat obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AddGirlExileSeat __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<AddGirlExileSeat> CreateAddGirlExileSeat(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    AddGirlExileSeat.AddReserved(builder, Reserved);
    return AddGirlExileSeat.EndAddGirlExileSeat(builder);
  }

  public static void StartAddGirlExileSeat(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<AddGirlExileSeat> EndAddGirlExileSeat(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<AddGirlExileSeat>(o);
  }
};

}
