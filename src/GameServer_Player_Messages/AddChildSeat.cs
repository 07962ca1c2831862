/*
 * Defines a request table whose only field is a 16-bit Reserved value in slot 0. It is built with
 * CreateAddChildSeat or the Start, Add and End methods, and read after GetRootAsAddChildSeat.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0350, sent by AG_TcpManager.SendAddChildSeat.
public struct AddChildSeat : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AddChildSeat GetRootAsAddChildSeat(ByteBuffer _bb) { return GetRootAsAddChildSeat(_bb, new AddChildSeat()); }
  public static AddChildSeat GetRootAsAddChildSeat(ByteBuffer _bb, AddChildSeat obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AddChildSeat __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<AddChildSeat> CreateAddChildSeat(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    // With the default Reserved of 0 the value is dropped, so the table is written with no stored
    // fields and a reader still gets 0.
    AddChildSeat.AddReserved(builder, Reserved);
    return AddChildSeat.EndAddChildSeat(builder);
  }

  public static void StartAddChildSeat(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<AddChildSeat> EndAddChildSeat(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<AddChildSeat>(o);
  }
};

}
