/*
 * Builds and reads the request that asks for the game servers of one area, carrying just the
 * AreaID. The builder leaves out an AreaID of 0 because it equals the default, and the reader then
 * returns 0 again, so a sent 0 cannot be told apart from an absent field.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0011, sent by AG_TcpManager.SendGetGameServers.
public struct GetGameServers : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetGameServers GetRootAsGetGameServers(ByteBuffer _bb) { return GetRootAsGetGameServers(_bb, new GetGameServers()); }
  public static GetGameServers GetRootAsGetGameServers(ByteBuffer _bb, GetGameServers obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetGameServers __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint AreaID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<GetGameServers> CreateGetGameServers(FlatBufferBuilder builder,
      uint AreaID = 0) {
    builder.StartObject(1);
    GetGameServers.AddAreaID(builder, AreaID);
    return GetGameServers.EndGetGameServers(builder);
  }

  public static void StartGetGameServers(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// Slot 0 here matches the vtable entry 4 that the AreaID getter looks up.
  /// </summary>
  public static void AddAreaID(FlatBufferBuilder builder, uint AreaID) { builder.AddUint(0, AreaID, 0); }
  public static Offset<GetGameServers> EndGetGameServers(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetGameServers>(o);
  }
};

}
