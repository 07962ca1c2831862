/*
 * Reads and writes a produce reply: a result code, a produce type, and optional nested
 * OperationColdingInfo and ItemInfo tables stored in a four-slot FlatBuffers table. Accessors find
 * each field through the vtable on every call and fall back to 0 or null when a slot is absent.
 * The nested accessors return views over the same buffer. On the write side, the nested tables are
 * built first, then this table is started, filled and ended on that same builder.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct RecoveryProduceReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecoveryProduceReply GetRootAsRecoveryProduceReply(ByteBuffer _bb) { return GetRootAsRecoveryProduceReply(_bb, new RecoveryProduceReply()); }
  /// <summary>
  /// Adds the offset stored at the buffer's Position to that Position to find the table; for
  /// example, Position 0 holding 16 gives a table at 16.
  /// </summary>
  public static RecoveryProduceReply GetRootAsRecoveryProduceReply(ByteBuffer _bb, RecoveryProduceReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecoveryProduceReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort ProduceType { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public OperationColdingInfo? OperationInfo { get { int o = __p.__offset(8); return o != 0 ? (OperationColdingInfo?)(new OperationColdingInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ItemInfo? Item { get { int o = __p.__offset(10); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<RecoveryProduceReply> CreateRecoveryProduceReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort ProduceType = 0,
      Offset<OperationColdingInfo> OperationInfoOffset = default(Offset<OperationColdingInfo>),
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>)) {
    builder.StartObject(4);
    // A default Offset value of 0 matches AddOffset's default, so an omitted nested table leaves
    // its slot empty and its accessor returns null.
    RecoveryProduceReply.AddItem(builder, ItemOffset);
    RecoveryProduceReply.AddOperationInfo(builder, OperationInfoOffset);
    RecoveryProduceReply.AddRetCode(builder, RetCode);
    RecoveryProduceReply.AddProduceType(builder, ProduceType);
    return RecoveryProduceReply.EndRecoveryProduceReply(builder);
  }

  public static void StartRecoveryProduceReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddProduceType(FlatBufferBuilder builder, ushort ProduceType) { builder.AddUshort(1, ProduceType, 0); }
  public static void AddOperationInfo(FlatBufferBuilder builder, Offset<OperationColdingInfo> OperationInfoOffset) { builder.AddOffset(2, OperationInfoOffset.Value, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(3, ItemOffset.Value, 0); }
  public static Offset<RecoveryProduceReply> EndRecoveryProduceReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecoveryProduceReply>(o);
  }
};


} // namespace GameServer_Player_Messages
