/*
 * Reads and builds a seven-field reply for a guild boss attack: a result code, optional nested
 * BossInfo and ScoreInfo tables, a vector of ItemInfo tables, and three scalars (Attack,
 * GuildLevel and GuildExp). The nested tables and the item vector live elsewhere in the same
 * buffer and are reached by relative offsets. Builders therefore create ScoreInfo, BossInfo, each
 * ItemInfo and the item vector before StartAttackGuildBossReply, then add fields and call
 * EndAttackGuildBossReply. Readers use ItemLength to bound Item(j) and test Boss and Score for
 * null.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1732 to AttackGuildBoss.
public struct AttackGuildBossReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AttackGuildBossReply GetRootAsAttackGuildBossReply(ByteBuffer _bb) { return GetRootAsAttackGuildBossReply(_bb, new AttackGuildBossReply()); }
  public static AttackGuildBossReply GetRootAsAttackGuildBossReply(ByteBuffer _bb, AttackGuildBossReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AttackGuildBossReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public BossInfo? Boss { get { int o = __p.__offset(6); return o != 0 ? (BossInfo?)(new BossInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// Entry j is a 4-byte offset at the vector start plus j × 4 and is followed to its ItemInfo.
  /// Callers keep j in the range 0 to ItemLength − 1.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ItemLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Score here is a ScoreInfo table reached by offset and returns null when absent, unlike the
  /// ulong Score in AttackBossReply.
  /// </summary>
  public ScoreInfo? Score { get { int o = __p.__offset(10); return o != 0 ? (ScoreInfo?)(new ScoreInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ulong Attack { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort GuildLevel { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong GuildExp { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<AttackGuildBossReply> CreateAttackGuildBossReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<BossInfo> BossOffset = default(Offset<BossInfo>),
      VectorOffset ItemOffset = default(VectorOffset),
      Offset<ScoreInfo> ScoreOffset = default(Offset<ScoreInfo>),
      ulong Attack = 0,
      ushort GuildLevel = 0,
      ulong GuildExp = 0) {
    // Values are written from widest to narrowest: the two ulong fields first, then the 4-byte
    // offsets and RetCode, and the 2-byte GuildLevel last. Each Add still targets its fixed slot,
    // 0 to 6.
    builder.StartObject(7);
    AttackGuildBossReply.AddGuildExp(builder, GuildExp);
    AttackGuildBossReply.AddAttack(builder, Attack);
    AttackGuildBossReply.AddScore(builder, ScoreOffset);
    AttackGuildBossReply.AddItem(builder, ItemOffset);
    AttackGuildBossReply.AddBoss(builder, BossOffset);
    AttackGuildBossReply.AddRetCode(builder, RetCode);
    AttackGuildBossReply.AddGuildLevel(builder, GuildLevel);
    return AttackGuildBossReply.EndAttackGuildBossReply(builder);
  }

  public static void StartAttackGuildBossReply(FlatBufferBuilder builder) { builder.StartObject(7); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddBoss(FlatBufferBuilder builder, Offset<BossInfo> BossOffset) { builder.AddOffset(1, BossOffset.Value, 0); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  /// <summary>
  /// Offsets are pushed from the last element to the first because the builder writes backwards, so
  /// data[0] becomes Item(0).
  /// </summary>
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddScore(FlatBufferBuilder builder, Offset<ScoreInfo> ScoreOffset) { builder.AddOffset(3, ScoreOffset.Value, 0); }
  public static void AddAttack(FlatBufferBuilder builder, ulong Attack) { builder.AddUlong(4, Attack, 0); }
  public static void AddGuildLevel(FlatBufferBuilder builder, ushort GuildLevel) { builder.AddUshort(5, GuildLevel, 0); }
  public static void AddGuildExp(FlatBufferBuilder builder, ulong GuildExp) { builder.AddUlong(6, GuildExp, 0); }
  public static Offset<AttackGuildBossReply> EndAttackGuildBossReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<AttackGuildBossReply>(o);
  }
};

}
