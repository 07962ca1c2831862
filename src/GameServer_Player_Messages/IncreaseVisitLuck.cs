/*
 * Wraps the visit-luck request, a single-field table carrying an item ID. It is built with
 * CreateIncreaseVisitLuck, or with StartIncreaseVisitLuck, AddItemID and EndIncreaseVisitLuck in
 * that order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x033A, sent by AG_TcpManager.SendIncreaseVisitLuck.
public struct IncreaseVisitLuck : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static IncreaseVisitLuck GetRootAsIncreaseVisitLuck(ByteBuffer _bb) { return GetRootAsIncreaseVisitLuck(_bb, new IncreaseVisitLuck()); }
  public static IncreaseVisitLuck GetRootAsIncreaseVisitLuck(ByteBuffer _bb, IncreaseVisitLuck obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public IncreaseVisitLuck __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// AddItemID never stores an ItemID of 0, so a request with ItemID 0 and one without the field
  /// are identical in the buffer, and both read as 0.
  /// </summary>
  public uint ItemID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<IncreaseVisitLuck> CreateIncreaseVisitLuck(FlatBufferBuilder builder,
      uint ItemID = 0) {
    builder.StartObject(1);
    IncreaseVisitLuck.AddItemID(builder, ItemID);
    // The returned offset still has to be finished on the builder before the bytes can be read
    // back with GetRootAsIncreaseVisitLuck, which expects the root offset at the buffer's
    // Position.
    return IncreaseVisitLuck.EndIncreaseVisitLuck(builder);
  }

  public static void StartIncreaseVisitLuck(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddItemID(FlatBufferBuilder builder, uint ItemID) { builder.AddUint(0, ItemID, 0); }
  public static Offset<IncreaseVisitLuck> EndIncreaseVisitLuck(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<IncreaseVisitLuck>(o);
  }
};

}
