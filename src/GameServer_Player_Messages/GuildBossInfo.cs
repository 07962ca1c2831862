/*
 * Reads and writes a two-slot table pairing a nested BossInfo table with a 16-bit Status. The
 * BossInfo table must be finished in the builder before CreateGuildBossInfo or StartGuildBossInfo
 * is called; its offset is then stored in slot 0. A Status of 0 is omitted by the builder and read
 * back as 0.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from ListGuildBossReply.Boss.
public struct GuildBossInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GuildBossInfo GetRootAsGuildBossInfo(ByteBuffer _bb) { return GetRootAsGuildBossInfo(_bb, new GuildBossInfo()); }
  public static GuildBossInfo GetRootAsGuildBossInfo(ByteBuffer _bb, GuildBossInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GuildBossInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// The field holds a relative offset, which is followed with __indirect at o + bb_pos. If the
  /// sender left slot 0 out, Boss is null rather than an empty BossInfo.
  /// </summary>
  public BossInfo? Boss { get { int o = __p.__offset(4); return o != 0 ? (BossInfo?)(new BossInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ushort Status { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GuildBossInfo> CreateGuildBossInfo(FlatBufferBuilder builder,
      Offset<BossInfo> BossOffset = default(Offset<BossInfo>),
      ushort Status = 0) {
    builder.StartObject(2);
    GuildBossInfo.AddBoss(builder, BossOffset);
    GuildBossInfo.AddStatus(builder, Status);
    return GuildBossInfo.EndGuildBossInfo(builder);
  }

  public static void StartGuildBossInfo(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddBoss(FlatBufferBuilder builder, Offset<BossInfo> BossOffset) { builder.AddOffset(0, BossOffset.Value, 0); }
  public static void AddStatus(FlatBufferBuilder builder, ushort Status) { builder.AddUshort(1, Status, 0); }
  public static Offset<GuildBossInfo> EndGuildBossInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GuildBossInfo>(o);
  }
};

}
