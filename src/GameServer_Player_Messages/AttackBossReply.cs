/*
 * Reads and builds a four-field reply: a uint result code, an optional nested BossInfo table, a
 * vector of ItemInfo tables and a ulong Score. Readers walk the item vector with ItemLength and
 * Item(j). Builders first create each ItemInfo, then the vector (via CreateItemVector or
 * StartItemVector), then the BossInfo, and only then open this table.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1442 to AttackBoss.
public struct AttackBossReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AttackBossReply GetRootAsAttackBossReply(ByteBuffer _bb) { return GetRootAsAttackBossReply(_bb, new AttackBossReply()); }
  public static AttackBossReply GetRootAsAttackBossReply(ByteBuffer _bb, AttackBossReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AttackBossReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public BossInfo? Boss { get { int o = __p.__offset(6); return o != 0 ? (BossInfo?)(new BossInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// Each vector element is a 4-byte relative offset, so entry j sits at the vector start plus j ×
  /// 4; for j = 2 that is 8 bytes in. __indirect then follows the offset to the ItemInfo. Callers
  /// keep j below ItemLength.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// An absent vector reads as length 0, so a loop up to ItemLength does nothing when no items were
  /// sent.
  /// </summary>
  public int ItemLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ulong Score { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<AttackBossReply> CreateAttackBossReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<BossInfo> BossOffset = default(Offset<BossInfo>),
      VectorOffset ItemOffset = default(VectorOffset),
      ulong Score = 0) {
    builder.StartObject(4);
    // Score is added first because it is the widest field; the slot number, not this order, fixes
    // where it is read.
    AttackBossReply.AddScore(builder, Score);
    AttackBossReply.AddItem(builder, ItemOffset);
    AttackBossReply.AddBoss(builder, BossOffset);
    AttackBossReply.AddRetCode(builder, RetCode);
    return AttackBossReply.EndAttackBossReply(builder);
  }

  public static void StartAttackBossReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddBoss(FlatBufferBuilder builder, Offset<BossInfo> BossOffset) { builder.AddOffset(1, BossOffset.Value, 0); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  /// <summary>
  /// Elements are added from last to first because the builder fills its buffer from the back,
  /// which leaves data[0] at index 0 when read.
  /// </summary>
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// After this call, the caller adds numElems offsets in reverse order and closes the vector with
  /// builder.EndVector.
  /// </summary>
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddScore(FlatBufferBuilder builder, ulong Score) { builder.AddUlong(3, Score, 0); }
  public static Offset<AttackBossReply> EndAttackBossReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<AttackBossReply>(o);
  }
};

}
