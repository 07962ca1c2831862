/*
 * Reads and writes a seven-field FlatBuffers table for one rank-list entry: level, nickname,
 * player id, title, server name, rank and score. Reading wraps a ByteBuffer position in a Table,
 * and each property looks its field up through the vtable on every access. A field that was never
 * written reads as 0, or as null for a string. Writing uses either CreateRankPlayerListInfo in one
 * call, or StartRankPlayerListInfo, the Add methods and EndRankPlayerListInfo in that order.
 * Either way, both string offsets must already be created on the builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from ActivityRankGetInfoReply.RankList, ActivityTaskGetRankReply.RankList....
public struct RankPlayerListInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RankPlayerListInfo GetRootAsRankPlayerListInfo(ByteBuffer _bb) { return GetRootAsRankPlayerListInfo(_bb, new RankPlayerListInfo()); }
  /// <summary>
  /// The root offset is a 32-bit value stored at the buffer's current Position and is relative to
  /// it, so adding Position gives the absolute table start. For example, Position 16 holding 12
  /// puts the table at 28.
  /// </summary>
  public static RankPlayerListInfo GetRootAsRankPlayerListInfo(ByteBuffer _bb, RankPlayerListInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RankPlayerListInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Each vtable offset is 4 plus twice the field slot, so Level (slot 0) is at 4 and Score (slot
  /// 6) is at 16. A zero from __offset means the writer left the field out, which also happens when
  /// the value equaled the default 0.
  /// </summary>
  public ushort Level { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Strings read as null rather than empty when absent, so callers must null-check Nickname and
  /// ServerName.
  /// </summary>
  public string Nickname { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint PlayerID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Title { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public string ServerName { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint Rank { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong Score { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<RankPlayerListInfo> CreateRankPlayerListInfo(FlatBufferBuilder builder,
      ushort Level = 0,
      StringOffset NicknameOffset = default(StringOffset),
      uint PlayerID = 0,
      ushort Title = 0,
      StringOffset ServerNameOffset = default(StringOffset),
      uint Rank = 0,
      ulong Score = 0) {
    // Fields are added largest first: the 8-byte Score, then the 4-byte values and string offsets,
    // then the 2-byte ones, which keeps alignment padding down. The slot number in each Add call
    // decides where a reader finds a field, not the order of these calls.
    builder.StartObject(7);
    RankPlayerListInfo.AddScore(builder, Score);
    RankPlayerListInfo.AddRank(builder, Rank);
    RankPlayerListInfo.AddServerName(builder, ServerNameOffset);
    RankPlayerListInfo.AddPlayerID(builder, PlayerID);
    RankPlayerListInfo.AddNickname(builder, NicknameOffset);
    RankPlayerListInfo.AddTitle(builder, Title);
    RankPlayerListInfo.AddLevel(builder, Level);
    return RankPlayerListInfo.EndRankPlayerListInfo(builder);
  }

  public static void StartRankPlayerListInfo(FlatBufferBuilder builder) { builder.StartObject(7); }
  public static void AddLevel(FlatBufferBuilder builder, ushort Level) { builder.AddUshort(0, Level, 0); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(1, NicknameOffset.Value, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(2, PlayerID, 0); }
  public static void AddTitle(FlatBufferBuilder builder, ushort Title) { builder.AddUshort(3, Title, 0); }
  public static void AddServerName(FlatBufferBuilder builder, StringOffset ServerNameOffset) { builder.AddOffset(4, ServerNameOffset.Value, 0); }
  public static void AddRank(FlatBufferBuilder builder, uint Rank) { builder.AddUint(5, Rank, 0); }
  public static void AddScore(FlatBufferBuilder builder, ulong Score) { builder.AddUlong(6, Score, 0); }
  public static Offset<RankPlayerListInfo> EndRankPlayerListInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RankPlayerListInfo>(o);
  }
};

}
