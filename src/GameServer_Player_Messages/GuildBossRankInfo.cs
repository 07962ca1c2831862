/*
 * Reads and writes one guild boss ranking entry as a FlatBuffers table holding a nickname, player
 * ID, rank, damage and score. Readers wrap an existing ByteBuffer, and each property looks up its
 * field only when called. Writers call CreateGuildBossRankInfo, or call Start, the Add methods and
 * End in that order on one builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from GetGuildBossRankReply.Rank.
public struct GuildBossRankInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GuildBossRankInfo GetRootAsGuildBossRankInfo(ByteBuffer _bb) { return GetRootAsGuildBossRankInfo(_bb, new GuildBossRankInfo()); }
  /// <summary>
  /// The int at Position is a relative offset to the table, so a buffer with Position 0 that holds
  /// 12 there puts the table at byte 12. Because obj is a struct passed by value, only the returned
  /// copy is set up.
  /// </summary>
  public static GuildBossRankInfo GetRootAsGuildBossRankInfo(ByteBuffer _bb, GuildBossRankInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GuildBossRankInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A missing field gives offset 0, which becomes null here and 0 in the numeric properties below,
  /// so a stored zero and an absent field read the same.
  /// </summary>
  public string Nickname { get { int o = __p.__offset(4); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint PlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint Rank { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong Damage { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong Score { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<GuildBossRankInfo> CreateGuildBossRankInfo(FlatBufferBuilder builder,
      StringOffset NicknameOffset = default(StringOffset),
      uint PlayerID = 0,
      uint Rank = 0,
      ulong Damage = 0,
      ulong Score = 0) {
    // The eight-byte fields go in first to cut alignment padding. NicknameOffset must already be
    // built, because no string can be started while this table is open.
    builder.StartObject(5);
    GuildBossRankInfo.AddScore(builder, Score);
    GuildBossRankInfo.AddDamage(builder, Damage);
    GuildBossRankInfo.AddRank(builder, Rank);
    GuildBossRankInfo.AddPlayerID(builder, PlayerID);
    GuildBossRankInfo.AddNickname(builder, NicknameOffset);
    return GuildBossRankInfo.EndGuildBossRankInfo(builder);
  }

  public static void StartGuildBossRankInfo(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(0, NicknameOffset.Value, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(1, PlayerID, 0); }
  public static void AddRank(FlatBufferBuilder builder, uint Rank) { builder.AddUint(2, Rank, 0); }
  public static void AddDamage(FlatBufferBuilder builder, ulong Damage) { builder.AddUlong(3, Damage, 0); }
  public static void AddScore(FlatBufferBuilder builder, ulong Score) { builder.AddUlong(4, Score, 0); }
  public static Offset<GuildBossRankInfo> EndGuildBossRankInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GuildBossRankInfo>(o);
  }
};

}
