/*
 * Describes one guild row in a ranking: its Force, GuildID, guild name, Level, member count and
 * president's nickname. RankGetGuildListReply.RankList hands over a position inside the same
 * buffer through __assign. Writers create both strings first, then call CreateRankGuildListInfo or
 * the Start, Add and End sequence, and collect the resulting offsets into that reply's vector.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from RankGetGuildListReply.RankList.
public struct RankGuildListInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  /// <summary>
  /// This overload is for a buffer whose root is this table; entries inside a reply are positioned
  /// with __assign instead.
  /// </summary>
  public static RankGuildListInfo GetRootAsRankGuildListInfo(ByteBuffer _bb) { return GetRootAsRankGuildListInfo(_bb, new RankGuildListInfo()); }
  public static RankGuildListInfo GetRootAsRankGuildListInfo(ByteBuffer _bb, RankGuildListInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RankGuildListInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong Force { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint GuildID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Guildname and PresidentNickname return null when their field is absent, which is what
  /// CreateRankGuildListInfo stores when it is given a default StringOffset of 0.
  /// </summary>
  public string Guildname { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ushort Level { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Members { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public string PresidentNickname { get { int o = __p.__offset(14); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  public static Offset<RankGuildListInfo> CreateRankGuildListInfo(FlatBufferBuilder builder,
      ulong Force = 0,
      uint GuildID = 0,
      StringOffset GuildnameOffset = default(StringOffset),
      ushort Level = 0,
      ushort Members = 0,
      StringOffset PresidentNicknameOffset = default(StringOffset)) {
    // Six slots match indexes 0 to 5, at vtable offsets 4 to 14. The 8-byte Force is added first,
    // then the 4-byte string offsets and GuildID, then the two 2-byte fields.
    builder.StartObject(6);
    RankGuildListInfo.AddForce(builder, Force);
    RankGuildListInfo.AddPresidentNickname(builder, PresidentNicknameOffset);
    RankGuildListInfo.AddGuildname(builder, GuildnameOffset);
    RankGuildListInfo.AddGuildID(builder, GuildID);
    RankGuildListInfo.AddMembers(builder, Members);
    RankGuildListInfo.AddLevel(builder, Level);
    return RankGuildListInfo.EndRankGuildListInfo(builder);
  }

  public static void StartRankGuildListInfo(FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void AddForce(FlatBufferBuilder builder, ulong Force) { builder.AddUlong(0, Force, 0); }
  public static void AddGuildID(FlatBufferBuilder builder, uint GuildID) { builder.AddUint(1, GuildID, 0); }
  public static void AddGuildname(FlatBufferBuilder builder, StringOffset GuildnameOffset) { builder.AddOffset(2, GuildnameOffset.Value, 0); }
  public static void AddLevel(FlatBufferBuilder builder, ushort Level) { builder.AddUshort(3, Level, 0); }
  public static void AddMembers(FlatBufferBuilder builder, ushort Members) { builder.AddUshort(4, Members, 0); }
  public static void AddPresidentNickname(FlatBufferBuilder builder, StringOffset PresidentNicknameOffset) { builder.AddOffset(5, PresidentNicknameOffset.Value, 0); }
  public static Offset<RankGuildListInfo> EndRankGuildListInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RankGuildListInfo>(o);
  }
};

}
