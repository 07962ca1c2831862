/*
 * Reads and builds a two-field reply table: a uint result code and an optional nested ItemInfo
 * table referenced by offset. Readers get the ItemInfo through Item, which positions a fresh
 * ItemInfo on the same buffer. Builders must finish the ItemInfo first, then pass its offset to
 * CreateArenaRecoveryReply or AddItem.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x180B to ArenaRecovery.
public struct ArenaRecoveryReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaRecoveryReply GetRootAsArenaRecoveryReply(ByteBuffer _bb) { return GetRootAsArenaRecoveryReply(_bb, new ArenaRecoveryReply()); }
  public static ArenaRecoveryReply GetRootAsArenaRecoveryReply(ByteBuffer _bb, ArenaRecoveryReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaRecoveryReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// __indirect follows the stored relative offset to the nested table. When the field is absent,
  /// the result is null rather than a zero-filled ItemInfo.
  /// </summary>
  public ItemInfo? Item { get { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<ArenaRecoveryReply> CreateArenaRecoveryReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>)) {
    builder.StartObject(2);
    ArenaRecoveryReply.AddItem(builder, ItemOffset);
    ArenaRecoveryReply.AddRetCode(builder, RetCode);
    return ArenaRecoveryReply.EndArenaRecoveryReply(builder);
  }

  public static void StartArenaRecoveryReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  /// <summary>
  /// A default Offset has Value 0, which equals the default and is skipped, so leaving ItemOffset
  /// unset makes Item read as null.
  /// </summary>
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(1, ItemOffset.Value, 0); }
  public static Offset<ArenaRecoveryReply> EndArenaRecoveryReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaRecoveryReply>(o);
  }
};

}
