/*
 * Reads and writes a hero-action reply: a result code, a Type, HeroID and BossID, and an optional
 * nested ItemInfo table, all in one FlatBuffers table of five slots. Properties look up each slot
 * through the vtable on every read and return 0 or null for absent slots. Builders must finish the
 * ItemInfo table first, then call CreateRecoveryHeroActReply, or Start, the Add methods and End,
 * on the same FlatBufferBuilder.
 */
namespace GameServer_Player_Messages
{

using System;
using FlatBuffers;

public struct RecoveryHeroActReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecoveryHeroActReply GetRootAsRecoveryHeroActReply(ByteBuffer _bb) { return GetRootAsRecoveryHeroActReply(_bb, new RecoveryHeroActReply()); }
  /// <summary>
  /// This overload reuses a caller-supplied struct; since it is a value type, the result must be
  /// taken from the return value.
  /// </summary>
  public static RecoveryHeroActReply GetRootAsRecoveryHeroActReply(ByteBuffer _bb, RecoveryHeroActReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecoveryHeroActReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Type { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint HeroID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint BossID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 4 sits at vtable offset 12 (4 + 2 × 4); a missing slot gives null rather than an empty
  /// ItemInfo.
  /// </summary>
  public ItemInfo? Item { get { int o = __p.__offset(12); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<RecoveryHeroActReply> CreateRecoveryHeroActReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Type = 0,
      uint HeroID = 0,
      uint BossID = 0,
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>)) {
    builder.StartObject(5);
    // The item offset and the 4-byte fields go in first and the 2-byte Type goes in last, widest
    // first.
    RecoveryHeroActReply.AddItem(builder, ItemOffset);
    RecoveryHeroActReply.AddBossID(builder, BossID);
    RecoveryHeroActReply.AddHeroID(builder, HeroID);
    RecoveryHeroActReply.AddRetCode(builder, RetCode);
    RecoveryHeroActReply.AddType(builder, Type);
    return RecoveryHeroActReply.EndRecoveryHeroActReply(builder);
  }

  public static void StartRecoveryHeroActReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(1, Type, 0); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(2, HeroID, 0); }
  public static void AddBossID(FlatBufferBuilder builder, uint BossID) { builder.AddUint(3, BossID, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(4, ItemOffset.Value, 0); }
  public static Offset<RecoveryHeroActReply> EndRecoveryHeroActReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecoveryHeroActReply>(o);
  }
};


} // namespace GameServer_Player_Messages
