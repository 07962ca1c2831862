/*
 * Carries a uint result code, a vector of ItemInfo tables and a uint BonusID in slots 0, 1 and 2
 * of a FlatBuffers table. Writers build each ItemInfo table, then the vector with
 * CreateItemVector, and only then open this table, since FlatBuffers does not allow nested
 * construction. Readers use ItemLength to bound the index they give to Item.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1A02 to DailyTaskBonus.
public struct DailyTaskBonusReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static DailyTaskBonusReply GetRootAsDailyTaskBonusReply(ByteBuffer _bb) { return GetRootAsDailyTaskBonusReply(_bb, new DailyTaskBonusReply()); }
  public static DailyTaskBonusReply GetRootAsDailyTaskBonusReply(ByteBuffer _bb, DailyTaskBonusReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public DailyTaskBonusReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The vector holds 4-byte offsets. Element j sits at the vector start plus j × 4, and __indirect
  /// follows that relative offset to the ItemInfo table. The method returns null when the vector is
  /// absent and makes a new ItemInfo struct on each call.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ItemLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
  public uint BonusID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<DailyTaskBonusReply> CreateDailyTaskBonusReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset ItemOffset = default(VectorOffset),
      uint BonusID = 0) {
    builder.StartObject(3);
    DailyTaskBonusReply.AddBonusID(builder, BonusID);
    DailyTaskBonusReply.AddItem(builder, ItemOffset);
    DailyTaskBonusReply.AddRetCode(builder, RetCode);
    return DailyTaskBonusReply.EndDailyTaskBonusReply(builder);
  }

  public static void StartDailyTaskBonusReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(1, ItemOffset.Value, 0); }
  /// <summary>
  /// Offsets are added in reverse because the builder grows toward the buffer start, so data[0]
  /// ends up as Item(0).
  /// </summary>
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddBonusID(FlatBufferBuilder builder, uint BonusID) { builder.AddUint(2, BonusID, 0); }
  public static Offset<DailyTaskBonusReply> EndDailyTaskBonusReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<DailyTaskBonusReply>(o);
  }
};

}
