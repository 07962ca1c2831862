/*
 * Reads and builds a small table of a 16-bit Type, a 32-bit ID and a 64-bit Value, each defaulting
 * to 0 when not written. ItemUseReply.CreateOtherGotVector collects offsets to these tables into
 * its OtherGot vector.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from ItemUseReply.OtherGot.
public struct ItemUseResult : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ItemUseResult GetRootAsItemUseResult(ByteBuffer _bb) { return GetRootAsItemUseResult(_bb, new ItemUseResult()); }
  public static ItemUseResult GetRootAsItemUseResult(ByteBuffer _bb, ItemUseResult obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ItemUseResult __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Type { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint ID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Value is read as an unsigned 64-bit number, and vtable slot 2 maps to offset 8.
  /// </summary>
  public ulong Value { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<ItemUseResult> CreateItemUseResult(FlatBufferBuilder builder,
      ushort Type = 0,
      uint ID = 0,
      ulong Value = 0) {
    // Fields are added largest first: the 8-byte Value, then the 4-byte ID, then the 2-byte Type.
    // This lets the builder pack them with less alignment padding, while the slot numbers, not the
    // call order, fix where readers find them.
    builder.StartObject(3);
    ItemUseResult.AddValue(builder, Value);
    ItemUseResult.AddID(builder, ID);
    ItemUseResult.AddType(builder, Type);
    return ItemUseResult.EndItemUseResult(builder);
  }

  public static void StartItemUseResult(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(0, Type, 0); }
  public static void AddID(FlatBufferBuilder builder, uint ID) { builder.AddUint(1, ID, 0); }
  public static void AddValue(FlatBufferBuilder builder, ulong Value) { builder.AddUlong(2, Value, 0); }
  public static Offset<ItemUseResult> EndItemUseResult(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ItemUseResult>(o);
  }
};

}
