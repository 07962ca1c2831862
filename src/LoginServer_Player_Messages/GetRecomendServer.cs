/*
 * Builds and reads the request for a recommended server, a table with just a 16-bit Reserved
 * field. With the default 0 the builder writes no field at all, and the Reserved getter then falls
 * back to 0, so the table may carry no stored field.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0014, sent by AG_TcpManager.SendGetRecomendServer.
public struct GetRecomendServer : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetRecomendServer GetRootAsGetRecomendServer(ByteBuffer _bb) { return GetRootAsGetRecomendServer(_bb, new GetRecomendServer()); }
  public static GetRecomendServer GetRootAsGetRecomendServer(ByteBuffer _bb, GetRecomendServer obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetRecomendServer __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  /// <summary>
  /// Only Reserved can be passed, and leaving it out sends the default.
  /// </summary>
  public static Offset<GetRecomendServer> CreateGetRecomendServer(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetRecomendServer.AddReserved(builder, Reserved);
    return GetRecomendServer.EndGetRecomendServer(builder);
  }

  public static void StartGetRecomendServer(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// Slot 0 is the field the Reserved getter finds at vtable entry 4.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetRecomendServer> EndGetRecomendServer(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetRecomendServer>(o);
  }
};

}
