/*
 * Builds and reads a request table with one 16-bit Reserved field, stored in slot 0 at vtable
 * offset 4. Readers attach the struct to a received buffer with GetRootAsGetVisitOperation.
 * Writers use CreateGetVisitOperation, or StartGetVisitOperation, AddReserved and
 * EndGetVisitOperation in that order, because the Add call writes into the object that Start
 * opened.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0339, sent by AG_TcpManager.SendGetVisitOperation.
public struct GetVisitOperation : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetVisitOperation GetRootAsGetVisitOperation(ByteBuffer _bb) { return GetRootAsGetVisitOperation(_bb, new GetVisitOperation()); }
  public static GetVisitOperation GetRootAsGetVisitOperation(ByteBuffer _bb, GetVisitOperation obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetVisitOperation __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetVisitOperation> CreateGetVisitOperation(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetVisitOperation.AddReserved(builder, Reserved);
    return GetVisitOperation.EndGetVisitOperation(builder);
  }

  public static void StartGetVisitOperation(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  /// <summary>
  /// EndObject writes the vtable and returns the table's offset. That offset is wrapped here so it
  /// carries this message's type.
  /// </summary>
  public static Offset<GetVisitOperation> EndGetVisitOperation(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetVisitOperation>(o);
  }
};

}
