/*
 * Reads and builds a request table with two uint fields, HeroID in slot 0 and BossID in slot 1.
 * Reading goes through GetRootAsAttackGuildBoss; writing goes through CreateAttackGuildBoss or the
 * Start/Add/End calls.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0732, sent by AG_TcpManager.SendAttackGuildBoss.
public struct AttackGuildBoss : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AttackGuildBoss GetRootAsAttackGuildBoss(ByteBuffer _bb) { return GetRootAsAttackGuildBoss(_bb, new AttackGuildBoss()); }
  public static AttackGuildBoss GetRootAsAttackGuildBoss(ByteBuffer _bb, AttackGuildBoss obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AttackGuildBoss __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint HeroID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// BossID is read at vtable offset 6, matching slot 1 in AddBossID. A table built without
  /// AddBossID reads BossID as 0.
  /// </summary>
  public uint BossID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<AttackGuildBoss> CreateAttackGuildBoss(FlatBufferBuilder builder,
      uint HeroID = 0,
      uint BossID = 0) {
    // Both fields are uint, so the add order here only affects layout in the buffer, not what the
    // getters return.
    builder.StartObject(2);
    AttackGuildBoss.AddBossID(builder, BossID);
    AttackGuildBoss.AddHeroID(builder, HeroID);
    return AttackGuildBoss.EndAttackGuildBoss(builder);
  }

  public static void StartAttackGuildBoss(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(0, HeroID, 0); }
  public static void AddBossID(FlatBufferBuilder builder, uint BossID) { builder.AddUint(1, BossID, 0); }
  public static Offset<AttackGuildBoss> EndAttackGuildBoss(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<AttackGuildBoss>(o);
  }
};

}
