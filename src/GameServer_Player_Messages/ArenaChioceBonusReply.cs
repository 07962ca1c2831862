/*
 * Reads and builds a reply table holding a uint RetCode, a ushort Choice, one ItemInfo table and a
 * vector of ItemInfo tables named Bonus. Nested tables come back as nullable ItemInfo views over
 * the same buffer, and they are null only when their field is absent. The Bonus vector and the
 * Item table must be finished in the builder before StartArenaChioceBonusReply or
 * CreateArenaChioceBonusReply opens this table, because only their offsets are passed in.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1805 to ArenaChioceBonus.
public struct ArenaChioceBonusReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaChioceBonusReply GetRootAsArenaChioceBonusReply(ByteBuffer _bb) { return GetRootAsArenaChioceBonusReply(_bb, new ArenaChioceBonusReply()); }
  public static ArenaChioceBonusReply GetRootAsArenaChioceBonusReply(ByteBuffer _bb, ArenaChioceBonusReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaChioceBonusReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The vector holds 4-byte relative offsets, so element j sits at the vector's data start plus j
  /// * 4, and __indirect follows it to the table. Keep j below BonusLength, because nothing here
  /// checks it.
  /// </summary>
  public ItemInfo? Bonus(int j) { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int BonusLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ushort Choice { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ItemInfo? Item { get { int o = __p.__offset(10); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<ArenaChioceBonusReply> CreateArenaChioceBonusReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset BonusOffset = default(VectorOffset),
      ushort Choice = 0,
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>)) {
    // The three 4-byte fields, Item, Bonus and RetCode, go in before the 2-byte Choice so that
    // padding stays small. Slot numbers, not this order, fix where each field is read.
    builder.StartObject(4);
    ArenaChioceBonusReply.AddItem(builder, ItemOffset);
    ArenaChioceBonusReply.AddBonus(builder, BonusOffset);
    ArenaChioceBonusReply.AddRetCode(builder, RetCode);
    ArenaChioceBonusReply.AddChoice(builder, Choice);
    return ArenaChioceBonusReply.EndArenaChioceBonusReply(builder);
  }

  public static void StartArenaChioceBonusReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddBonus(FlatBufferBuilder builder, VectorOffset BonusOffset) { builder.AddOffset(1, BonusOffset.Value, 0); }
  /// <summary>
  /// Elements are added from last to first because the builder writes toward the front of its
  /// buffer. This way data[0] reads back as element 0.
  /// </summary>
  public static VectorOffset CreateBonusVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartBonusVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddChoice(FlatBufferBuilder builder, ushort Choice) { builder.AddUshort(2, Choice, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(3, ItemOffset.Value, 0); }
  public static Offset<ArenaChioceBonusReply> EndArenaChioceBonusReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaChioceBonusReply>(o);
  }
};

}
