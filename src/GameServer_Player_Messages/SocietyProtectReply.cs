/*
 * Reads and writes a FlatBuffers table for a reply that holds a return code and two nested tables,
 * SocietyTeamDetailInfo and ItemInfo. Readers enter through GetRootAsSocietyProtectReply; RetCode
 * falls back to 0, and Team and Item fall back to null, when not written. Both nested tables must
 * be finished before this table is started, since only their offsets are passed in.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct SocietyProtectReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyProtectReply GetRootAsSocietyProtectReply(ByteBuffer _bb) { return GetRootAsSocietyProtectReply(_bb, new SocietyProtectReply()); }
  public static SocietyProtectReply GetRootAsSocietyProtectReply(ByteBuffer _bb, SocietyProtectReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyProtectReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public SocietyTeamDetailInfo? Team { get { int o = __p.__offset(6); return o != 0 ? (SocietyTeamDetailInfo?)(new SocietyTeamDetailInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// Slot 8 is field index 2. The stored offset is followed with __indirect into the same buffer,
  /// and the property returns null when the writer left the item out.
  /// </summary>
  public ItemInfo? Item { get { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<SocietyProtectReply> CreateSocietyProtectReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<SocietyTeamDetailInfo> TeamOffset = default(Offset<SocietyTeamDetailInfo>),
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>)) {
    // All three values are 4 bytes wide, so the add order does not affect padding here. A default
    // offset of 0 for Team or Item lets that field be left out.
    builder.StartObject(3);
    SocietyProtectReply.AddItem(builder, ItemOffset);
    SocietyProtectReply.AddTeam(builder, TeamOffset);
    SocietyProtectReply.AddRetCode(builder, RetCode);
    return SocietyProtectReply.EndSocietyProtectReply(builder);
  }

  public static void StartSocietyProtectReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddTeam(FlatBufferBuilder builder, Offset<SocietyTeamDetailInfo> TeamOffset) { builder.AddOffset(1, TeamOffset.Value, 0); }
  /// <summary>
  /// Field index 2 matches slot 8, which the Item property reads.
  /// </summary>
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  public static Offset<SocietyProtectReply> EndSocietyProtectReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyProtectReply>(o);
  }
};


}
