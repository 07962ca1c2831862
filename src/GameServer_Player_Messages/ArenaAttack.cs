/*
 * Wraps a one-field FlatBuffers table naming an opponent hero ID. It is read from a ByteBuffer via
 * GetRootAsArenaAttack and written via CreateArenaAttack or via StartArenaAttack,
 * AddOpponentHeroID and EndArenaAttack in that order.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct ArenaAttack : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaAttack GetRootAsArenaAttack(ByteBuffer _bb) { return GetRootAsArenaAttack(_bb, new ArenaAttack()); }
  /// <summary>
  /// The root offset stored at Position is relative to Position, so a payload that starts after a
  /// prefix still resolves; with Position 4 and a stored 8, the table starts at 12.
  /// </summary>
  public static ArenaAttack GetRootAsArenaAttack(ByteBuffer _bb, ArenaAttack obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaAttack __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint OpponentHeroID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<ArenaAttack> CreateArenaAttack(FlatBufferBuilder builder,
      uint OpponentHeroID = 0) {
    builder.StartObject(1);
    AddOpponentHeroID(builder, OpponentHeroID);
    return EndArenaAttack(builder);
  }

  public static void StartArenaAttack(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddOpponentHeroID(FlatBufferBuilder builder, uint OpponentHeroID) { builder.AddUint(0, OpponentHeroID, 0); }
  public static Offset<ArenaAttack> EndArenaAttack(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaAttack>(o);
  }
};
}
