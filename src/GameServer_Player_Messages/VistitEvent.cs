/*
 * Defines the table found in VisitGirlReply's Event vector, with four uint values and one optional
 * ItemInfo table. It can also be read as a buffer root through GetRootAsVistitEvent. It is built
 * with CreateVistitEvent or with the Start, Add and End methods, and the ItemInfo table must be
 * finished before StartVistitEvent.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from VisitGirlReply.Event.
public struct VistitEvent : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static VistitEvent GetRootAsVistitEvent(ByteBuffer _bb) { return GetRootAsVistitEvent(_bb, new VistitEvent()); }
  /// <summary>
  /// This only fits a buffer whose root is this table. Inside a VisitGirlReply, the reply's Event
  /// accessor places it through __assign instead.
  /// </summary>
  public static VistitEvent GetRootAsVistitEvent(ByteBuffer _bb, VistitEvent obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public VistitEvent __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint GirlID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint Intimacy { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The stored offset is relative and is resolved by __indirect. A field left out, including one
  /// built with the default offset 0, reads as null.
  /// </summary>
  public ItemInfo? Item { get { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public uint EventID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint Attract { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<VistitEvent> CreateVistitEvent(FlatBufferBuilder builder,
      uint GirlID = 0,
      uint Intimacy = 0,
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>),
      uint EventID = 0,
      uint Attract = 0) {
    builder.StartObject(5);
    // Every field here is 4 bytes wide, so the add order has no alignment effect. The slot numbers
    // alone decide what each getter reads.
    VistitEvent.AddAttract(builder, Attract);
    VistitEvent.AddEventID(builder, EventID);
    VistitEvent.AddItem(builder, ItemOffset);
    VistitEvent.AddIntimacy(builder, Intimacy);
    VistitEvent.AddGirlID(builder, GirlID);
    return VistitEvent.EndVistitEvent(builder);
  }

  public static void StartVistitEvent(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddGirlID(FlatBufferBuilder builder, uint GirlID) { builder.AddUint(0, GirlID, 0); }
  public static void AddIntimacy(FlatBufferBuilder builder, uint Intimacy) { builder.AddUint(1, Intimacy, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  public static void AddEventID(FlatBufferBuilder builder, uint EventID) { builder.AddUint(3, EventID, 0); }
  public static void AddAttract(FlatBufferBuilder builder, uint Attract) { builder.AddUint(4, Attract, 0); }
  public static Offset<VistitEvent> EndVistitEvent(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<VistitEvent>(o);
  }
};

}
