/*
 * Reads and writes a six-slot FlatBuffers table: a uint result code, two ushorts, a ulong, and
 * offsets to a GuildInfo and a ScoreInfo table. Each getter looks up its slot through the vtable
 * and falls back to 0 or null when the slot is absent. Building needs the GuildInfo and ScoreInfo
 * tables finished before StartObject(6). The Add calls follow in any order, then
 * EndGetPlayerGuildInfoReply.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1710 to GetPlayerGuildInfo.
public struct GetPlayerGuildInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayerGuildInfoReply GetRootAsGetPlayerGuildInfoReply(ByteBuffer _bb) { return GetRootAsGetPlayerGuildInfoReply(_bb, new GetPlayerGuildInfoReply()); }
  public static GetPlayerGuildInfoReply GetRootAsGetPlayerGuildInfoReply(ByteBuffer _bb, GetPlayerGuildInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayerGuildInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort BuildToday { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// A present slot holds a relative offset to the GuildInfo table, resolved by __indirect. A
  /// default GuildOffset on write leaves the slot empty, and this then returns null.
  /// </summary>
  public GuildInfo? Guild { get { int o = __p.__offset(8); return o != 0 ? (GuildInfo?)(new GuildInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ScoreInfo? Score { get { int o = __p.__offset(10); return o != 0 ? (ScoreInfo?)(new ScoreInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ushort Title { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// The vtable offset is 4 + 2 × slot, so slot 5, Colding, is at 14.
  /// </summary>
  public ulong Colding { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<GetPlayerGuildInfoReply> CreateGetPlayerGuildInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort BuildToday = 0,
      Offset<GuildInfo> GuildOffset = default(Offset<GuildInfo>),
      Offset<ScoreInfo> ScoreOffset = default(Offset<ScoreInfo>),
      ushort Title = 0,
      ulong Colding = 0) {
    builder.StartObject(6);
    // Fields go in widest first (the ulong, then the 4-byte values and offsets, then the ushorts)
    // to keep alignment padding small. Each Add names its own slot, so this order does not change
    // what readers see.
    GetPlayerGuildInfoReply.AddColding(builder, Colding);
    GetPlayerGuildInfoReply.AddScore(builder, ScoreOffset);
    GetPlayerGuildInfoReply.AddGuild(builder, GuildOffset);
    GetPlayerGuildInfoReply.AddRetCode(builder, RetCode);
    GetPlayerGuildInfoReply.AddTitle(builder, Title);
    GetPlayerGuildInfoReply.AddBuildToday(builder, BuildToday);
    return GetPlayerGuildInfoReply.EndGetPlayerGuildInfoReply(builder);
  }

  /// <summary>
  /// Lets a caller set only some fields with the Add methods; any slot left unset reads back as 0
  /// or null.
  /// </summary>
  public static void StartGetPlayerGuildInfoReply(FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddBuildToday(FlatBufferBuilder builder, ushort BuildToday) { builder.AddUshort(1, BuildToday, 0); }
  public static void AddGuild(FlatBufferBuilder builder, Offset<GuildInfo> GuildOffset) { builder.AddOffset(2, GuildOffset.Value, 0); }
  public static void AddScore(FlatBufferBuilder builder, Offset<ScoreInfo> ScoreOffset) { builder.AddOffset(3, ScoreOffset.Value, 0); }
  public static void AddTitle(FlatBufferBuilder builder, ushort Title) { builder.AddUshort(4, Title, 0); }
  public static void AddColding(FlatBufferBuilder builder, ulong Colding) { builder.AddUlong(5, Colding, 0); }
  public static Offset<GetPlayerGuildInfoReply> EndGetPlayerGuildInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayerGuildInfoReply>(o);
  }
};

}
