/*
 * Reads and builds a four-field table of two ulongs (HPLeft, HP) and two ushorts (AttackAddtion,
 * SkillAddtion). It is created in the builder before the parent's StartObject, and its offset is
 * stored in the parent's HeroStatus slot. Readers reach it through that slot.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from ArenaChoiceAddtionReply.HeroStatus, ArenaGetInfoReply.HeroStatus.
public struct ArenaHeroStatusInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaHeroStatusInfo GetRootAsArenaHeroStatusInfo(ByteBuffer _bb) { return GetRootAsArenaHeroStatusInfo(_bb, new ArenaHeroStatusInfo()); }
  /// <summary>
  /// Use this only for a buffer whose root is this table. As a nested field, the table is reached
  /// through __assign with an indirected position instead.
  /// </summary>
  public static ArenaHeroStatusInfo GetRootAsArenaHeroStatusInfo(ByteBuffer _bb, ArenaHeroStatusInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaHeroStatusInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// HPLeft and HP each read 8 bytes. A missing field reads as 0, so a stored 0 and an absent value
  /// look the same.
  /// </summary>
  public ulong HPLeft { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong HP { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort AttackAddtion { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort SkillAddtion { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ArenaHeroStatusInfo> CreateArenaHeroStatusInfo(FlatBufferBuilder builder,
      ulong HPLeft = 0,
      ulong HP = 0,
      ushort AttackAddtion = 0,
      ushort SkillAddtion = 0) {
    // The ulongs are added before the ushorts so the 8-byte values are placed with less padding.
    // The slot numbers, not this order, fix where each field is read from.
    builder.StartObject(4);
    ArenaHeroStatusInfo.AddHP(builder, HP);
    ArenaHeroStatusInfo.AddHPLeft(builder, HPLeft);
    ArenaHeroStatusInfo.AddSkillAddtion(builder, SkillAddtion);
    ArenaHeroStatusInfo.AddAttackAddtion(builder, AttackAddtion);
    return ArenaHeroStatusInfo.EndArenaHeroStatusInfo(builder);
  }

  public static void StartArenaHeroStatusInfo(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddHPLeft(FlatBufferBuilder builder, ulong HPLeft) { builder.AddUlong(0, HPLeft, 0); }
  public static void AddHP(FlatBufferBuilder builder, ulong HP) { builder.AddUlong(1, HP, 0); }
  public static void AddAttackAddtion(FlatBufferBuilder builder, ushort AttackAddtion) { builder.AddUshort(2, AttackAddtion, 0); }
  public static void AddSkillAddtion(FlatBufferBuilder builder, ushort SkillAddtion) { builder.AddUshort(3, SkillAddtion, 0); }
  public static Offset<ArenaHeroStatusInfo> EndArenaHeroStatusInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaHeroStatusInfo>(o);
  }
};

}
