/*
 * Builds and reads the status query for one server, identified by a 32-bit ServerID. A ServerID of
 * 0 is not stored by the builder, as it is the default, and reads back as 0 from the absent field.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0015, sent by AG_TcpManager.SendGetServerStatus.
public struct GetServerStatus : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetServerStatus GetRootAsGetServerStatus(ByteBuffer _bb) { return GetRootAsGetServerStatus(_bb, new GetServerStatus()); }
  public static GetServerStatus GetRootAsGetServerStatus(ByteBuffer _bb, GetServerStatus obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetServerStatus __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable entry 4 is field slot 0, which AddServerID writes.
  /// </summary>
  public uint ServerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<GetServerStatus> CreateGetServerStatus(FlatBufferBuilder builder,
      uint ServerID = 0) {
    builder.StartObject(1);
    GetServerStatus.AddServerID(builder, ServerID);
    return GetServerStatus.EndGetServerStatus(builder);
  }

  public static void StartGetServerStatus(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// The last argument is the default; a ServerID equal to it is skipped.
  /// </summary>
  public static void AddServerID(FlatBufferBuilder builder, uint ServerID) { builder.AddUint(0, ServerID, 0); }
  public static Offset<GetServerStatus> EndGetServerStatus(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetServerStatus>(o);
  }
};

}
