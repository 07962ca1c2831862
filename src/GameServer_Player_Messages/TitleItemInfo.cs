/*
 * Describes one title item as a four-field FlatBuffers table: uint ItemID, ulong ValidTime, uint
 * Amount and ushort Actived. TitleItemListReply reaches these tables through its vector, and one
 * can also be read as a root with GetRootAsTitleItemInfo. Each getter reads its slot straight from
 * the shared ByteBuffer and gives 0 for an absent slot. Writing uses CreateTitleItemInfo or Start,
 * the Add calls and End on one builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from TitleItemListReply.TitleItem.
public struct TitleItemInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TitleItemInfo GetRootAsTitleItemInfo(ByteBuffer _bb) { return GetRootAsTitleItemInfo(_bb, new TitleItemInfo()); }
  public static TitleItemInfo GetRootAsTitleItemInfo(ByteBuffer _bb, TitleItemInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TitleItemInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint ItemID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong ValidTime { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint Amount { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Actived { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<TitleItemInfo> CreateTitleItemInfo(FlatBufferBuilder builder,
      uint ItemID = 0,
      ulong ValidTime = 0,
      uint Amount = 0,
      ushort Actived = 0) {
    // Fields go in largest first (the 8-byte ValidTime, then the two 4-byte values, then the
    // 2-byte Actived) so alignment padding stays small; vtable slots 0 to 3 still decide where
    // readers find each value.
    builder.StartObject(4);
    TitleItemInfo.AddValidTime(builder, ValidTime);
    TitleItemInfo.AddAmount(builder, Amount);
    TitleItemInfo.AddItemID(builder, ItemID);
    TitleItemInfo.AddActived(builder, Actived);
    return TitleItemInfo.EndTitleItemInfo(builder);
  }

  public static void StartTitleItemInfo(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddItemID(FlatBufferBuilder builder, uint ItemID) { builder.AddUint(0, ItemID, 0); }
  public static void AddValidTime(FlatBufferBuilder builder, ulong ValidTime) { builder.AddUlong(1, ValidTime, 0); }
  public static void AddAmount(FlatBufferBuilder builder, uint Amount) { builder.AddUint(2, Amount, 0); }
  public static void AddActived(FlatBufferBuilder builder, ushort Actived) { builder.AddUshort(3, Actived, 0); }
  public static Offset<TitleItemInfo> EndTitleItemInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TitleItemInfo>(o);
  }
};

}
