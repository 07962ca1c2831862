/*
 * Reads and builds the reply table that carries a numeric RetCode and two optional ItemInfo
 * sub-tables. ItemGot and ItemLeft are stored as offsets, so each ItemInfo must be finished on the
 * builder before StartItemSynthesisReply or CreateItemSynthesisReply begins this table.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1B01 to ItemSynthesis.
public struct ItemSynthesisReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ItemSynthesisReply GetRootAsItemSynthesisReply(ByteBuffer _bb) { return GetRootAsItemSynthesisReply(_bb, new ItemSynthesisReply()); }
  public static ItemSynthesisReply GetRootAsItemSynthesisReply(ByteBuffer _bb, ItemSynthesisReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ItemSynthesisReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// __indirect follows the stored relative offset to the ItemInfo table in the same buffer. The
  /// result is null when the field is absent, so callers must check HasValue before using it.
  /// </summary>
  public ItemInfo? ItemGot { get { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ItemInfo? ItemLeft { get { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  /// <summary>
  /// An offset left at its default has Value 0, and AddOffset skips a value equal to its default.
  /// That slot is then not written, so the reader later sees null for it.
  /// </summary>
  public static Offset<ItemSynthesisReply> CreateItemSynthesisReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<ItemInfo> ItemGotOffset = default(Offset<ItemInfo>),
      Offset<ItemInfo> ItemLeftOffset = default(Offset<ItemInfo>)) {
    builder.StartObject(3);
    ItemSynthesisReply.AddItemLeft(builder, ItemLeftOffset);
    ItemSynthesisReply.AddItemGot(builder, ItemGotOffset);
    // A RetCode of 0 equals the default and is not written, but it still reads back as 0.
    ItemSynthesisReply.AddRetCode(builder, RetCode);
    return ItemSynthesisReply.EndItemSynthesisReply(builder);
  }

  public static void StartItemSynthesisReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddItemGot(FlatBufferBuilder builder, Offset<ItemInfo> ItemGotOffset) { builder.AddOffset(1, ItemGotOffset.Value, 0); }
  public static void AddItemLeft(FlatBufferBuilder builder, Offset<ItemInfo> ItemLeftOffset) { builder.AddOffset(2, ItemLeftOffset.Value, 0); }
  public static Offset<ItemSynthesisReply> EndItemSynthesisReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ItemSynthesisReply>(o);
  }
};

}
