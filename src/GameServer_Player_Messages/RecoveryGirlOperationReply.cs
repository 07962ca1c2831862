/*
 * Reads and writes a reply table holding a result code and two optional nested tables, ItemInfo
 * and OperationColdingInfo, inside one FlatBuffers buffer. The nested properties return null when
 * their slot is absent and otherwise build views on the same buffer, so they remain valid only as
 * long as it does. When writing, both nested tables must be finished on the builder before
 * StartRecoveryGirlOperationReply or CreateRecoveryGirlOperationReply begins this table.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

/// 女神付出
public struct RecoveryGirlOperationReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecoveryGirlOperationReply GetRootAsRecoveryGirlOperationReply(ByteBuffer _bb) { return GetRootAsRecoveryGirlOperationReply(_bb, new RecoveryGirlOperationReply()); }
  public static RecoveryGirlOperationReply GetRootAsRecoveryGirlOperationReply(ByteBuffer _bb, RecoveryGirlOperationReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecoveryGirlOperationReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ItemInfo? Item { get { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// Slot 2 is at vtable offset 8 (4 + 2 × 2); __indirect follows the stored relative offset to the
  /// sub-table's start.
  /// </summary>
  public OperationColdingInfo? OperationInfo { get { int o = __p.__offset(8); return o != 0 ? (OperationColdingInfo?)(new OperationColdingInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<RecoveryGirlOperationReply> CreateRecoveryGirlOperationReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>),
      Offset<OperationColdingInfo> OperationInfoOffset = default(Offset<OperationColdingInfo>)) {
    builder.StartObject(3);
    // A default Offset has value 0, which equals the default passed to AddOffset. An omitted
    // nested table therefore leaves its slot empty and reads back as null.
    RecoveryGirlOperationReply.AddOperationInfo(builder, OperationInfoOffset);
    RecoveryGirlOperationReply.AddItem(builder, ItemOffset);
    RecoveryGirlOperationReply.AddRetCode(builder, RetCode);
    return RecoveryGirlOperationReply.EndRecoveryGirlOperationReply(builder);
  }

  public static void StartRecoveryGirlOperationReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(1, ItemOffset.Value, 0); }
  public static void AddOperationInfo(FlatBufferBuilder builder, Offset<OperationColdingInfo> OperationInfoOffset) { builder.AddOffset(2, OperationInfoOffset.Value, 0); }
  public static Offset<RecoveryGirlOperationReply> EndRecoveryGirlOperationReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecoveryGirlOperationReply>(o);
  }
};


} // namespace GameServer_Player_Messages
