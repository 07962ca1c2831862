/*
 * Carries the result of creating a team: a return code, one ItemInfo table and one
 * SocietyTeamDetailInfo table. Both nested tables are stored by offset. A writer therefore builds
 * the ItemInfo and team detail first, then opens this three-slot table and adds their offsets. A
 * reader gets each nested table as a new struct pointing into the same buffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1BC3 to SocietyCreateTeam.
public struct SocietyCreateTeamReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyCreateTeamReply GetRootAsSocietyCreateTeamReply(ByteBuffer _bb) { return GetRootAsSocietyCreateTeamReply(_bb, new SocietyCreateTeamReply()); }
  public static SocietyCreateTeamReply GetRootAsSocietyCreateTeamReply(ByteBuffer _bb, SocietyCreateTeamReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyCreateTeamReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The field holds a relative offset, and __indirect turns it into the ItemInfo table's absolute
  /// position. Null is returned when the sender left the field out.
  /// </summary>
  public ItemInfo? Item { get { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public SocietyTeamDetailInfo? Team { get { int o = __p.__offset(8); return o != 0 ? (SocietyTeamDetailInfo?)(new SocietyTeamDetailInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<SocietyCreateTeamReply> CreateSocietyCreateTeamReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>),
      Offset<SocietyTeamDetailInfo> TeamOffset = default(Offset<SocietyTeamDetailInfo>)) {
    builder.StartObject(3);
    // Adding Team and Item before RetCode affects only layout, since all three are 4 bytes. A
    // default Offset of 0 means that table is not attached.
    SocietyCreateTeamReply.AddTeam(builder, TeamOffset);
    SocietyCreateTeamReply.AddItem(builder, ItemOffset);
    SocietyCreateTeamReply.AddRetCode(builder, RetCode);
    return SocietyCreateTeamReply.EndSocietyCreateTeamReply(builder);
  }

  public static void StartSocietyCreateTeamReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(1, ItemOffset.Value, 0); }
  public static void AddTeam(FlatBufferBuilder builder, Offset<SocietyTeamDetailInfo> TeamOffset) { builder.AddOffset(2, TeamOffset.Value, 0); }
  public static Offset<SocietyCreateTeamReply> EndSocietyCreateTeamReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyCreateTeamReply>(o);
  }
};

}
