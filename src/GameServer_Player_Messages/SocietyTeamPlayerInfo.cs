/*
 * Reads and writes a FlatBuffers table with eight fields about one player in a team: two strings
 * (Avatar and Nickname), Level and Title as 16-bit values, PlayerID and Addtion as 32-bit values,
 * and Score and Protection as 64-bit values. SocietyTeamDetailInfo reads it both as the chairman
 * and as each participant. Getters fall back to 0 or null for slots that were never written.
 * Writers create both strings before opening the table.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from SocietyTeamDetailInfo.Chairman, SocietyTeamDetailInfo.Participant.
public struct SocietyTeamPlayerInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyTeamPlayerInfo GetRootAsSocietyTeamPlayerInfo(ByteBuffer _bb) { return GetRootAsSocietyTeamPlayerInfo(_bb, new SocietyTeamPlayerInfo()); }
  public static SocietyTeamPlayerInfo GetRootAsSocietyTeamPlayerInfo(ByteBuffer _bb, SocietyTeamPlayerInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyTeamPlayerInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// String slots hold a uoffset to a length-prefixed string that __string decodes. Null means the
  /// slot was left out, which happens when the default StringOffset (value 0) is passed.
  /// </summary>
  public string Avatar { get { int o = __p.__offset(4); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ushort Level { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public string Nickname { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint PlayerID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Title { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Slot 5 sits at vtable offset 14 (4 + 2*5). A Score of 0 is never stored and reads back as 0
  /// through the default branch.
  /// </summary>
  public ulong Score { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint Addtion { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong Protection { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<SocietyTeamPlayerInfo> CreateSocietyTeamPlayerInfo(FlatBufferBuilder builder,
      StringOffset AvatarOffset = default(StringOffset),
      ushort Level = 0,
      StringOffset NicknameOffset = default(StringOffset),
      uint PlayerID = 0,
      ushort Title = 0,
      ulong Score = 0,
      uint Addtion = 0,
      ulong Protection = 0) {
    // The add order runs from the 8-byte fields through the 4-byte values and offsets to the
    // 2-byte fields, which limits padding. Reordering it would not move any field, since readers
    // locate fields by slot.
    builder.StartObject(8);
    SocietyTeamPlayerInfo.AddProtection(builder, Protection);
    SocietyTeamPlayerInfo.AddScore(builder, Score);
    SocietyTeamPlayerInfo.AddAddtion(builder, Addtion);
    SocietyTeamPlayerInfo.AddPlayerID(builder, PlayerID);
    SocietyTeamPlayerInfo.AddNickname(builder, NicknameOffset);
    SocietyTeamPlayerInfo.AddAvatar(builder, AvatarOffset);
    SocietyTeamPlayerInfo.AddTitle(builder, Title);
    SocietyTeamPlayerInfo.AddLevel(builder, Level);
    return SocietyTeamPlayerInfo.EndSocietyTeamPlayerInfo(builder);
  }

  public static void StartSocietyTeamPlayerInfo(FlatBufferBuilder builder) { builder.StartObject(8); }
  /// <summary>
  /// Slot numbers here must match the vtable offsets in the getters (slot n is read at 4 + 2n).
  /// Changing one side alone makes readers see the wrong field.
  /// </summary>
  public static void AddAvatar(FlatBufferBuilder builder, StringOffset AvatarOffset) { builder.AddOffset(0, AvatarOffset.Value, 0); }
  public static void AddLevel(FlatBufferBuilder builder, ushort Level) { builder.AddUshort(1, Level, 0); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(2, NicknameOffset.Value, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(3, PlayerID, 0); }
  public static void AddTitle(FlatBufferBuilder builder, ushort Title) { builder.AddUshort(4, Title, 0); }
  public static void AddScore(FlatBufferBuilder builder, ulong Score) { builder.AddUlong(5, Score, 0); }
  public static void AddAddtion(FlatBufferBuilder builder, uint Addtion) { builder.AddUint(6, Addtion, 0); }
  public static void AddProtection(FlatBufferBuilder builder, ulong Protection) { builder.AddUlong(7, Protection, 0); }
  public static Offset<SocietyTeamPlayerInfo> EndSocietyTeamPlayerInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyTeamPlayerInfo>(o);
  }
};

}
