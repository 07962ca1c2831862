/*
 * Builds and reads a request table whose sole field is a 16-bit Reserved value. CreateGetStage is
 * shorthand for StartGetStage, AddReserved and EndGetStage. Both paths open a one-slot table, and
 * the returned Offset identifies the table within the builder's buffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0401, sent by AG_TcpManager.SendGetStage.
public struct GetStage : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetStage GetRootAsGetStage(ByteBuffer _bb) { return GetRootAsGetStage(_bb, new GetStage()); }
  public static GetStage GetRootAsGetStage(ByteBuffer _bb, GetStage obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetStage __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A missing field reads back as 0, including one the builder skipped because it was written as
  /// 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetStage> CreateGetStage(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetStage.AddReserved(builder, Reserved);
    return GetStage.EndGetStage(builder);
  }

  public static void StartGetStage(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetStage> EndGetStage(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetStage>(o);
  }
};

}
