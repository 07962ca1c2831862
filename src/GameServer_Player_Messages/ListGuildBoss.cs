/*
 * Reads and builds a request table whose only field is a 16-bit Reserved value. When Reserved is
 * left at 0 the builder writes no field at all, and the reader still returns 0.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0730, sent by AG_TcpManager.SendListGuildBoss.
public struct ListGuildBoss : IFlatbufferObject
{
  private Table __p;
  /// <summary>
  /// The ByteBuffer property exposes the buffer this view reads from, which is the one given to
  /// GetRootAsListGuildBoss or __assign.
  /// </summary>
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ListGuildBoss GetRootAsListGuildBoss(ByteBuffer _bb) { return GetRootAsListGuildBoss(_bb, new ListGuildBoss()); }
  public static ListGuildBoss GetRootAsListGuildBoss(ByteBuffer _bb, ListGuildBoss obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ListGuildBoss __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ListGuildBoss> CreateListGuildBoss(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    ListGuildBoss.AddReserved(builder, Reserved);
    return ListGuildBoss.EndListGuildBoss(builder);
  }

  /// <summary>
  /// StartListGuildBoss must be followed by AddReserved, if needed, and then EndListGuildBoss on
  /// the same builder.
  /// </summary>
  public static void StartListGuildBoss(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<ListGuildBoss> EndListGuildBoss(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ListGuildBoss>(o);
  }
};

}
