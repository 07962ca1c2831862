/*
 * Reads and writes a FlatBuffers table for a reply that holds a return code, a 16-bit status and a
 * nested SocietyTeamDetailInfo table. Readers enter through GetRootAsSocietyJoinTeamReply; the
 * scalar fields read 0 and Team reads null when they are absent. Writers must finish the team
 * table first and then pass its offset to the Create helper or to AddTeam between Start and End.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct SocietyJoinTeamReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyJoinTeamReply GetRootAsSocietyJoinTeamReply(ByteBuffer _bb) { return GetRootAsSocietyJoinTeamReply(_bb, new SocietyJoinTeamReply()); }
  public static SocietyJoinTeamReply GetRootAsSocietyJoinTeamReply(ByteBuffer _bb, SocietyJoinTeamReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyJoinTeamReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Status { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Slot 8 is field index 2. It holds a relative offset that __indirect resolves to the team table
  /// inside the same buffer.
  /// </summary>
  public SocietyTeamDetailInfo? Team { get { int o = __p.__offset(8); return o != 0 ? (SocietyTeamDetailInfo?)(new SocietyTeamDetailInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<SocietyJoinTeamReply> CreateSocietyJoinTeamReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Status = 0,
      Offset<SocietyTeamDetailInfo> TeamOffset = default(Offset<SocietyTeamDetailInfo>)) {
    // The 4-byte team offset and RetCode are added before the 2-byte Status to reduce padding.
    // Slots 2, 0 and 1 keep each value tied to its property.
    builder.StartObject(3);
    SocietyJoinTeamReply.AddTeam(builder, TeamOffset);
    SocietyJoinTeamReply.AddRetCode(builder, RetCode);
    SocietyJoinTeamReply.AddStatus(builder, Status);
    return SocietyJoinTeamReply.EndSocietyJoinTeamReply(builder);
  }

  public static void StartSocietyJoinTeamReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddStatus(FlatBufferBuilder builder, ushort Status) { builder.AddUshort(1, Status, 0); }
  public static void AddTeam(FlatBufferBuilder builder, Offset<SocietyTeamDetailInfo> TeamOffset) { builder.AddOffset(2, TeamOffset.Value, 0); }
  public static Offset<SocietyJoinTeamReply> EndSocietyJoinTeamReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyJoinTeamReply>(o);
  }
};


}
