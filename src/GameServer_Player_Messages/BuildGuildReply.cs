/*
 * Reads and writes the reply table to BuildGuild. It holds a uint RetCode, optional nested
 * ItemInfo and ScoreInfo tables, two ulong counters and a ushort GuildLevel. The nested tables are
 * read as views over the same ByteBuffer through an indirect offset. A writer must finish the
 * ItemInfo and ScoreInfo tables on the builder before starting this one, then pass their offsets
 * to CreateBuildGuildReply or to AddItem and AddScore.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1720 to BuildGuild.
public struct BuildGuildReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BuildGuildReply GetRootAsBuildGuildReply(ByteBuffer _bb) { return GetRootAsBuildGuildReply(_bb, new BuildGuildReply()); }
  public static BuildGuildReply GetRootAsBuildGuildReply(ByteBuffer _bb, BuildGuildReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public BuildGuildReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The nested table is reached through __indirect, which adds the stored 32-bit offset to its own
  /// position. If slot 6 is absent, the result is null rather than an empty ItemInfo, so callers
  /// must check HasValue.
  /// </summary>
  public ItemInfo? Item { get { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ScoreInfo? Score { get { int o = __p.__offset(8); return o != 0 ? (ScoreInfo?)(new ScoreInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ulong Wealth { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort GuildLevel { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong GuildExp { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  /// <summary>
  /// A default Offset has the value 0. Because AddOffset skips a value equal to its default of 0,
  /// omitting ItemOffset or ScoreOffset leaves that field absent, and the getter then returns null.
  /// </summary>
  public static Offset<BuildGuildReply> CreateBuildGuildReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>),
      Offset<ScoreInfo> ScoreOffset = default(Offset<ScoreInfo>),
      ulong Wealth = 0,
      ushort GuildLevel = 0,
      ulong GuildExp = 0) {
    // The 8-byte fields are written first, then the 4-byte offsets and RetCode, then the 2-byte
    // GuildLevel. This order keeps padding low and has no effect on what is read.
    builder.StartObject(6);
    BuildGuildReply.AddGuildExp(builder, GuildExp);
    BuildGuildReply.AddWealth(builder, Wealth);
    BuildGuildReply.AddScore(builder, ScoreOffset);
    BuildGuildReply.AddItem(builder, ItemOffset);
    BuildGuildReply.AddRetCode(builder, RetCode);
    BuildGuildReply.AddGuildLevel(builder, GuildLevel);
    return BuildGuildReply.EndBuildGuildReply(builder);
  }

  public static void StartBuildGuildReply(FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(1, ItemOffset.Value, 0); }
  public static void AddScore(FlatBufferBuilder builder, Offset<ScoreInfo> ScoreOffset) { builder.AddOffset(2, ScoreOffset.Value, 0); }
  public static void AddWealth(FlatBufferBuilder builder, ulong Wealth) { builder.AddUlong(3, Wealth, 0); }
  public static void AddGuildLevel(FlatBufferBuilder builder, ushort GuildLevel) { builder.AddUshort(4, GuildLevel, 0); }
  public static void AddGuildExp(FlatBufferBuilder builder, ulong GuildExp) { builder.AddUlong(5, GuildExp, 0); }
  public static Offset<BuildGuildReply> EndBuildGuildReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<BuildGuildReply>(o);
  }
};

}
