/*
 * Request table with one ushort, Reserved, at slot 0. It is written with CreateGetPlayerAllGirl,
 * or with StartGetPlayerAllGirl, AddReserved and EndGetPlayerAllGirl in that order, and read back
 * with GetRootAsGetPlayerAllGirl.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0303, sent by AG_TcpManager.SendGetPlayerAllGirl.
public struct GetPlayerAllGirl : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayerAllGirl GetRootAsGetPlayerAllGirl(ByteBuffer _bb) { return GetRootAsGetPlayerAllGirl(_bb, new GetPlayerAllGirl()); }
  public static GetPlayerAllGirl GetRootAsGetPlayerAllGirl(ByteBuffer _bb, GetPlayerAllGirl obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayerAllGirl __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetPlayerAllGirl> CreateGetPlayerAllGirl(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetPlayerAllGirl.AddReserved(builder, Reserved);
    return GetPlayerAllGirl.EndGetPlayerAllGirl(builder);
  }

  public static void StartGetPlayerAllGirl(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// Slot index 0 here matches vtable offset 4 in the Reserved getter; changing one without the
  /// other would read the wrong slot.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetPlayerAllGirl> EndGetPlayerAllGirl(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayerAllGirl>(o);
  }
};

}
