/*
 * Reads and builds a request table carrying one uint, BossID, in slot 0. GetRootAsAttackBoss
 * locates it in a received buffer, and CreateAttackBoss or the Start/Add/End calls write it.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0442, sent by AG_TcpManager.SendAttackBoss.
public struct AttackBoss : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AttackBoss GetRootAsAttackBoss(ByteBuffer _bb) { return GetRootAsAttackBoss(_bb, new AttackBoss()); }
  public static AttackBoss GetRootAsAttackBoss(ByteBuffer _bb, AttackBoss obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AttackBoss __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint BossID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<AttackBoss> CreateAttackBoss(FlatBufferBuilder builder,
      uint BossID = 0) {
    builder.StartObject(1);
    AttackBoss.AddBossID(builder, BossID);
    return AttackBoss.EndAttackBoss(builder);
  }

  public static void StartAttackBoss(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A BossID of 0 equals the field default and is not written. The getter then returns 0 from the
  /// missing slot, so 0 survives the round trip without taking space.
  /// </summary>
  public static void AddBossID(FlatBufferBuilder builder, uint BossID) { builder.AddUint(0, BossID, 0); }
  public static Offset<AttackBoss> EndAttackBoss(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<AttackBoss>(o);
  }
};

}
