/*
 * Reads and builds one combat log entry as a FlatBuffers table of two ushorts, Round and Crit, and
 * two ulongs, Damage and HPLeft. Readers bind to an entry with __assign or
 * GetRootAsArenaCombatLogInfo, then read each field from the buffer on access. Writers use
 * CreateArenaCombatLogInfo, or StartArenaCombatLogInfo, the Add methods and EndArenaCombatLogInfo.
 * The table has no strings or nested tables, so nothing has to be created in the builder first.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from ArenaAttackReply.CombatLog.
public struct ArenaCombatLogInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaCombatLogInfo GetRootAsArenaCombatLogInfo(ByteBuffer _bb) { return GetRootAsArenaCombatLogInfo(_bb, new ArenaCombatLogInfo()); }
  public static ArenaCombatLogInfo GetRootAsArenaCombatLogInfo(ByteBuffer _bb, ArenaCombatLogInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaCombatLogInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Round { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Crit { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Damage and HPLeft are unsigned 64-bit values, so neither can hold a negative number. An absent
  /// field reads as 0.
  /// </summary>
  public ulong Damage { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong HPLeft { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<ArenaCombatLogInfo> CreateArenaCombatLogInfo(FlatBufferBuilder builder,
      ushort Round = 0,
      ushort Crit = 0,
      ulong Damage = 0,
      ulong HPLeft = 0) {
    builder.StartObject(4);
    // The two 8-byte fields are written before the two 2-byte fields so the builder inserts less
    // padding. Any other order would read back the same, since readers go by slot.
    ArenaCombatLogInfo.AddHPLeft(builder, HPLeft);
    ArenaCombatLogInfo.AddDamage(builder, Damage);
    ArenaCombatLogInfo.AddCrit(builder, Crit);
    ArenaCombatLogInfo.AddRound(builder, Round);
    return ArenaCombatLogInfo.EndArenaCombatLogInfo(builder);
  }

  public static void StartArenaCombatLogInfo(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRound(FlatBufferBuilder builder, ushort Round) { builder.AddUshort(0, Round, 0); }
  public static void AddCrit(FlatBufferBuilder builder, ushort Crit) { builder.AddUshort(1, Crit, 0); }
  public static void AddDamage(FlatBufferBuilder builder, ulong Damage) { builder.AddUlong(2, Damage, 0); }
  public static void AddHPLeft(FlatBufferBuilder builder, ulong HPLeft) { builder.AddUlong(3, HPLeft, 0); }
  public static Offset<ArenaCombatLogInfo> EndArenaCombatLogInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaCombatLogInfo>(o);
  }
};

}
