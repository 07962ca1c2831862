/*
 * Reads and builds the FlatBuffers table of the hero exchange reply: a return code plus a hero and
 * an item, each stored as its own sub-table. Readers bind with GetRootAs and look fields up on
 * every access. Writers use Create, or Start, the Add calls and End, on one FlatBufferBuilder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x3131 to ActivityHeroExchange.
public struct ActivityHeroExchangeReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ActivityHeroExchangeReply GetRootAsActivityHeroExchangeReply(ByteBuffer _bb) { return GetRootAsActivityHeroExchangeReply(_bb, new ActivityHeroExchangeReply()); }
  public static ActivityHeroExchangeReply GetRootAsActivityHeroExchangeReply(ByteBuffer _bb, ActivityHeroExchangeReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ActivityHeroExchangeReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The slot holds an offset to the HeroInfo table, which __indirect follows; a missing field
  /// gives null rather than an empty hero.
  /// </summary>
  public HeroInfo? Hero { get { int o = __p.__offset(6); return o != 0 ? (HeroInfo?)(new HeroInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ItemInfo? Item { get { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  /// <summary>
  /// The HeroInfo and ItemInfo tables must be finished before this call, because the builder cannot
  /// start this object while another is open; a default offset of 0 leaves that field out.
  /// </summary>
  public static Offset<ActivityHeroExchangeReply> CreateActivityHeroExchangeReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<HeroInfo> HeroOffset = default(Offset<HeroInfo>),
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>)) {
    builder.StartObject(3);
    // Every value here is 4 bytes wide, so the Add order changes neither the padding nor the
    // slots.
    ActivityHeroExchangeReply.AddItem(builder, ItemOffset);
    ActivityHeroExchangeReply.AddHero(builder, HeroOffset);
    ActivityHeroExchangeReply.AddRetCode(builder, RetCode);
    return ActivityHeroExchangeReply.EndActivityHeroExchangeReply(builder);
  }

  public static void StartActivityHeroExchangeReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddHero(FlatBufferBuilder builder, Offset<HeroInfo> HeroOffset) { builder.AddOffset(1, HeroOffset.Value, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  public static Offset<ActivityHeroExchangeReply> EndActivityHeroExchangeReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ActivityHeroExchangeReply>(o);
  }
};

}
