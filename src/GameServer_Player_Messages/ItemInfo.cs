/*
 * Pairs a uint ItemID with a 64-bit ItemAmount in a two-field FlatBuffers table that other tables
 * here, such as IncreaseVisitLuckReply, reach by offset. The accessors read their fields when
 * called and default to 0.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from ActivityHeroExchangeReply.Item, ActivityTaskFinishReply.Item....
public struct ItemInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ItemInfo GetRootAsItemInfo(ByteBuffer _bb) { return GetRootAsItemInfo(_bb, new ItemInfo()); }
  public static ItemInfo GetRootAsItemInfo(ByteBuffer _bb, ItemInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ItemInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint ItemID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// ItemAmount is a ulong, so amounts up to 18446744073709551615 fit, and a missing field reads as
  /// 0.
  /// </summary>
  public ulong ItemAmount { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<ItemInfo> CreateItemInfo(FlatBufferBuilder builder,
      uint ItemID = 0,
      ulong ItemAmount = 0) {
    // ItemAmount is added before ItemID so the 8-byte value needs no padding next to the 4-byte
    // one. An ItemInfo meant for a parent table must be ended before the parent table is started.
    builder.StartObject(2);
    ItemInfo.AddItemAmount(builder, ItemAmount);
    ItemInfo.AddItemID(builder, ItemID);
    return ItemInfo.EndItemInfo(builder);
  }

  public static void StartItemInfo(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddItemID(FlatBufferBuilder builder, uint ItemID) { builder.AddUint(0, ItemID, 0); }
  public static void AddItemAmount(FlatBufferBuilder builder, ulong ItemAmount) { builder.AddUlong(1, ItemAmount, 0); }
  public static Offset<ItemInfo> EndItemInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ItemInfo>(o);
  }
};

}
