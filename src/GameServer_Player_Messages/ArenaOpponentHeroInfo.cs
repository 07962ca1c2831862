/*
 * Reads and writes one five-field table of scalars in a FlatBuffers buffer. The reader struct
 * wraps a Table position over a ByteBuffer, and static builder helpers write the same fields into
 * a FlatBufferBuilder. A reader is positioned by GetRootAs, or by __assign from a parent table's
 * accessor. A writer calls Start, the Add methods, then End, or CreateArenaOpponentHeroInfo in one
 * step. Each Add slot matches the vtable offset its getter reads, which is 4 + 2 × slot.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from ArenaAttackReply.Heros, ArenaLaunchReply.Heros.
public struct ArenaOpponentHeroInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaOpponentHeroInfo GetRootAsArenaOpponentHeroInfo(ByteBuffer _bb) { return GetRootAsArenaOpponentHeroInfo(_bb, new ArenaOpponentHeroInfo()); }
  /// <summary>
  /// The int at the buffer's Position is the root table's offset relative to Position, so adding
  /// Position gives the absolute table start; for example, Position 8 holding 16 puts the table at
  /// 24. Because obj is a struct passed by value, only the returned copy is positioned.
  /// </summary>
  public static ArenaOpponentHeroInfo GetRootAsArenaOpponentHeroInfo(ByteBuffer _bb, ArenaOpponentHeroInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaOpponentHeroInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// __offset returns 0 when the vtable has no entry for the field, so an absent HeroID and an
  /// explicit 0 both read as 0.
  /// </summary>
  public uint HeroID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Level { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint RankID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint Quality { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// HP is a signed 64-bit value in slot 4, read at vtable offset 12 = 4 + 2 × 4.
  /// </summary>
  public long HP { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetLong(o + __p.bb_pos) : (long)0; } }

  public static Offset<ArenaOpponentHeroInfo> CreateArenaOpponentHeroInfo(FlatBufferBuilder builder,
      uint HeroID = 0,
      ushort Level = 0,
      uint RankID = 0,
      uint Quality = 0,
      long HP = 0) {
    builder.StartObject(5);
    ArenaOpponentHeroInfo.AddHP(builder, HP);
    ArenaOpponentHeroInfo.AddQuality(builder, Quality);
    ArenaOpponentHeroInfo.AddRankID(builder, RankID);
    ArenaOpponentHeroInfo.AddHeroID(builder, HeroID);
    ArenaOpponentHeroInfo.AddLevel(builder, Level);
    return ArenaOpponentHeroInfo.EndArenaOpponentHeroInfo(builder);
  }

  public static void StartArenaOpponentHeroInfo(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(0, HeroID, 0); }
  public static void AddLevel(FlatBufferBuilder builder, ushort Level) { builder.AddUshort(1, Level, 0); }
  public static void AddRankID(FlatBufferBuilder builder, uint RankID) { builder.AddUint(2, RankID, 0); }
  public static void AddQuality(FlatBufferBuilder builder, uint Quality) { builder.AddUint(3, Quality, 0); }
  public static void AddHP(FlatBufferBuilder builder, long HP) { builder.AddLong(4, HP, 0); }
  public static Offset<ArenaOpponentHeroInfo> EndArenaOpponentHeroInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaOpponentHeroInfo>(o);
  }
};

}
