/*
 * Wraps the FlatBuffers table for a request whose only field is an optional ushort Reserved in
 * slot 0. It is read through GetRootAsGetAffair and written with CreateGetAffair or with the
 * StartGetAffair, AddReserved and EndGetAffair calls in turn.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0501, sent by AG_TcpManager.SendGetAffair.
public struct GetAffair : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetAffair GetRootAsGetAffair(ByteBuffer _bb) { return GetRootAsGetAffair(_bb, new GetAffair()); }
  public static GetAffair GetRootAsGetAffair(ByteBuffer _bb, GetAffair obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetAffair __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetAffair> CreateGetAffair(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetAffair.AddReserved(builder, Reserved);
    return GetAffair.EndGetAffair(builder);
  }

  public static void StartGetAffair(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// With a default of 0, the builder skips a zero Reserved unless defaults are forced, and the
  /// reader then falls back to 0, so sending 0 and omitting the field decode the same.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetAffair> EndGetAffair(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetAffair>(o);
  }
};

}
