/*
 * Request table with one ushort field, Reserved, at slot 0. GetRootAsGetPlayerAllBabyChild turns a
 * received ByteBuffer into this view, and CreateGetPlayerAllBabyChild or its Start/Add/End steps
 * write the same shape.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0304, sent by AG_TcpManager.SendGetPlayerAllBabyChild.
public struct GetPlayerAllBabyChild : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayerAllBabyChild GetRootAsGetPlayerAllBabyChild(ByteBuffer _bb) { return GetRootAsGetPlayerAllBabyChild(_bb, new GetPlayerAllBabyChild()); }
  public static GetPlayerAllBabyChild GetRootAsGetPlayerAllBabyChild(ByteBuffer _bb, GetPlayerAllBabyChild obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayerAllBabyChild __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetPlayerAllBabyChild> CreateGetPlayerAllBabyChild(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    // StartObject(1) opens a table with one slot; the builder rejects this while another table or
    // vector is still open.
    builder.StartObject(1);
    GetPlayerAllBabyChild.AddReserved(builder, Reserved);
    return GetPlayerAllBabyChild.EndGetPlayerAllBabyChild(builder);
  }

  public static void StartGetPlayerAllBabyChild(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetPlayerAllBabyChild> EndGetPlayerAllBabyChild(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayerAllBabyChild>(o);
  }
};

}
