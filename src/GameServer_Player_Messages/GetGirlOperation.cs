/*
 * Wraps a request table with one optional ushort Reserved in slot 0. It is read with
 * GetRootAsGetGirlOperation and written with CreateGetGirlOperation, or with
 * StartGetGirlOperation, AddReserved and EndGetGirlOperation in sequence.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0330, sent by AG_TcpManager.SendGetGirlOperation.
public struct GetGirlOperation : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetGirlOperation GetRootAsGetGirlOperation(ByteBuffer _bb) { return GetRootAsGetGirlOperation(_bb, new GetGirlOperation()); }
  public static GetGirlOperation GetRootAsGetGirlOperation(ByteBuffer _bb, GetGirlOperation obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetGirlOperation __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Looks up slot 0 at vtable offset 4; when the vtable has no entry, the getter returns 0 without
  /// reading the table data.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetGirlOperation> CreateGetGirlOperation(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetGirlOperation.AddReserved(builder, Reserved);
    return GetGirlOperation.EndGetGirlOperation(builder);
  }

  /// <summary>
  /// Starts a table with one slot; AddReserved and EndGetGirlOperation must follow on the same
  /// builder before another table or vector is begun.
  /// </summary>
  public static void StartGetGirlOperation(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetGirlOperation> EndGetGirlOperation(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetGirlOperation>(o);
  }
};

}
