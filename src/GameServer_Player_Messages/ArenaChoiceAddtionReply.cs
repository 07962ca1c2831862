/*
 * Reads and builds a reply table with a uint RetCode, a ushort Choice and two nested tables, an
 * ArenaHeroStatusInfo and an ItemInfo. Each nested table is returned as a nullable view bound to
 * this table's ByteBuffer. To build a reply, both nested tables must already be ended in the
 * builder. Their offsets are then passed to CreateArenaChoiceAddtionReply, or to AddHeroStatus and
 * AddItem between StartArenaChoiceAddtionReply and EndArenaChoiceAddtionReply.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1804 to ArenaChoiceAddtion.
public struct ArenaChoiceAddtionReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaChoiceAddtionReply GetRootAsArenaChoiceAddtionReply(ByteBuffer _bb) { return GetRootAsArenaChoiceAddtionReply(_bb, new ArenaChoiceAddtionReply()); }
  public static ArenaChoiceAddtionReply GetRootAsArenaChoiceAddtionReply(ByteBuffer _bb, ArenaChoiceAddtionReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaChoiceAddtionReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Choice { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// __indirect turns the relative offset stored in this field into the absolute position of the
  /// nested table, and __assign binds a new ArenaHeroStatusInfo there.
  /// </summary>
  public ArenaHeroStatusInfo? HeroStatus { get { int o = __p.__offset(8); return o != 0 ? (ArenaHeroStatusInfo?)(new ArenaHeroStatusInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ItemInfo? Item { get { int o = __p.__offset(10); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<ArenaChoiceAddtionReply> CreateArenaChoiceAddtionReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Choice = 0,
      Offset<ArenaHeroStatusInfo> HeroStatusOffset = default(Offset<ArenaHeroStatusInfo>),
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>)) {
    // The order follows field size, not slot. The two nested-table offsets and RetCode, 4 bytes
    // each, come before the 2-byte Choice.
    builder.StartObject(4);
    ArenaChoiceAddtionReply.AddItem(builder, ItemOffset);
    ArenaChoiceAddtionReply.AddHeroStatus(builder, HeroStatusOffset);
    ArenaChoiceAddtionReply.AddRetCode(builder, RetCode);
    ArenaChoiceAddtionReply.AddChoice(builder, Choice);
    return ArenaChoiceAddtionReply.EndArenaChoiceAddtionReply(builder);
  }

  public static void StartArenaChoiceAddtionReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  /// <summary>
  /// Choice is slot 1 here, not slot 0 as in the request table, so its vtable entry is 6.
  /// </summary>
  public static void AddChoice(FlatBufferBuilder builder, ushort Choice) { builder.AddUshort(1, Choice, 0); }
  public static void AddHeroStatus(FlatBufferBuilder builder, Offset<ArenaHeroStatusInfo> HeroStatusOffset) { builder.AddOffset(2, HeroStatusOffset.Value, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(3, ItemOffset.Value, 0); }
  public static Offset<ArenaChoiceAddtionReply> EndArenaChoiceAddtionReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaChoiceAddtionReply>(o);
  }
};

}
