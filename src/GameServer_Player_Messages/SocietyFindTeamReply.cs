/*
 * Carries the result of a team search: a return code and a SocietyTeamBriefInfo table. A writer
 * creates the brief info first, then opens this two-slot table and adds its offset and the code. A
 * reader reads RetCode and, if present, the team.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1BC4 to SocietyFindTeam.
public struct SocietyFindTeamReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyFindTeamReply GetRootAsSocietyFindTeamReply(ByteBuffer _bb) { return GetRootAsSocietyFindTeamReply(_bb, new SocietyFindTeamReply()); }
  public static SocietyFindTeamReply GetRootAsSocietyFindTeamReply(ByteBuffer _bb, SocietyFindTeamReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyFindTeamReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Returns null when no team offset was stored, for example when a writer passed the default
  /// Offset, so a caller must check HasValue before using it.
  /// </summary>
  public SocietyTeamBriefInfo? Team { get { int o = __p.__offset(6); return o != 0 ? (SocietyTeamBriefInfo?)(new SocietyTeamBriefInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<SocietyFindTeamReply> CreateSocietyFindTeamReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<SocietyTeamBriefInfo> TeamOffset = default(Offset<SocietyTeamBriefInfo>)) {
    builder.StartObject(2);
    // Both fields are 4 bytes. The team offset goes first, and with its default of 0 it is
    // skipped.
    SocietyFindTeamReply.AddTeam(builder, TeamOffset);
    SocietyFindTeamReply.AddRetCode(builder, RetCode);
    return SocietyFindTeamReply.EndSocietyFindTeamReply(builder);
  }

  public static void StartSocietyFindTeamReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddTeam(FlatBufferBuilder builder, Offset<SocietyTeamBriefInfo> TeamOffset) { builder.AddOffset(1, TeamOffset.Value, 0); }
  public static Offset<SocietyFindTeamReply> EndSocietyFindTeamReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyFindTeamReply>(o);
  }
};

}
