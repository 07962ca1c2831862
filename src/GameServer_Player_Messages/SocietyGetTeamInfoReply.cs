/*
 * Reads and writes a FlatBuffers table for a reply that holds a return code and one nested
 * SocietyTeamDetailInfo table. Readers enter through GetRootAsSocietyGetTeamInfoReply; RetCode
 * falls back to 0 and Team to null when absent. The nested team table must be finished before this
 * table is started, because its offset is passed into AddTeam.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct SocietyGetTeamInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyGetTeamInfoReply GetRootAsSocietyGetTeamInfoReply(ByteBuffer _bb) { return GetRootAsSocietyGetTeamInfoReply(_bb, new SocietyGetTeamInfoReply()); }
  public static SocietyGetTeamInfoReply GetRootAsSocietyGetTeamInfoReply(ByteBuffer _bb, SocietyGetTeamInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyGetTeamInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 6 stores a relative offset rather than the team data itself. __indirect turns it into the
  /// team table's absolute position, and the result shares this reader's ByteBuffer.
  /// </summary>
  public SocietyTeamDetailInfo? Team { get { int o = __p.__offset(6); return o != 0 ? (SocietyTeamDetailInfo?)(new SocietyTeamDetailInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<SocietyGetTeamInfoReply> CreateSocietyGetTeamInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<SocietyTeamDetailInfo> TeamOffset = default(Offset<SocietyTeamDetailInfo>)) {
    // Leaving TeamOffset at its default value of 0 lets AddOffset skip the field, and Team then
    // reads null.
    builder.StartObject(2);
    SocietyGetTeamInfoReply.AddTeam(builder, TeamOffset);
    SocietyGetTeamInfoReply.AddRetCode(builder, RetCode);
    return SocietyGetTeamInfoReply.EndSocietyGetTeamInfoReply(builder);
  }

  public static void StartSocietyGetTeamInfoReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddTeam(FlatBufferBuilder builder, Offset<SocietyTeamDetailInfo> TeamOffset) { builder.AddOffset(1, TeamOffset.Value, 0); }
  public static Offset<SocietyGetTeamInfoReply> EndSocietyGetTeamInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyGetTeamInfoReply>(o);
  }
};


}
