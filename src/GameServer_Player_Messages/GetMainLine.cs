/*
 * Request table carrying one ushort, Reserved, at slot 0. CreateGetMainLine opens, fills and
 * closes the table in one call, while the Start/Add/End trio makes the same steps separately in
 * that order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0A20, sent by AG_TcpManager.SendGetMainLine.
public struct GetMainLine : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetMainLine GetRootAsGetMainLine(ByteBuffer _bb) { return GetRootAsGetMainLine(_bb, new GetMainLine()); }
  /// <summary>
  /// The obj parameter lets a caller reuse one struct instead of making a new one; __assign
  /// overwrites its position and buffer.
  /// </summary>
  public static GetMainLine GetRootAsGetMainLine(ByteBuffer _bb, GetMainLine obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetMainLine __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetMainLine> CreateGetMainLine(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetMainLine.AddReserved(builder, Reserved);
    return GetMainLine.EndGetMainLine(builder);
  }

  public static void StartGetMainLine(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetMainLine> EndGetMainLine(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetMainLine>(o);
  }
};

}
