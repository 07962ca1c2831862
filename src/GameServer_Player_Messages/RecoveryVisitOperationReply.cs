/*
 * Wraps a three-field FlatBuffers reply table: a uint RetCode and two nested tables, an ItemInfo
 * and an OperationColdingInfo. Readers call GetRootAsRecoveryVisitOperationReply, and the getters
 * then read each field lazily from the shared buffer. Nested fields come back as new structs over
 * the same ByteBuffer, or as null when absent. Writers must finish both nested tables first, then
 * pass their offsets to CreateRecoveryVisitOperationReply, or call Start, the Add methods and End
 * in that order.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct RecoveryVisitOperationReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecoveryVisitOperationReply GetRootAsRecoveryVisitOperationReply(ByteBuffer _bb) { return GetRootAsRecoveryVisitOperationReply(_bb, new RecoveryVisitOperationReply()); }
  /// <summary>
  /// Adds the int stored at Position to Position to find the root table. The passed struct is a
  /// copy, so only the returned value is initialised.
  /// </summary>
  public static RecoveryVisitOperationReply GetRootAsRecoveryVisitOperationReply(ByteBuffer _bb, RecoveryVisitOperationReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecoveryVisitOperationReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 1 sits at vtable offset 6. __indirect follows the relative offset stored at the field to
  /// the child table, so the ItemInfo reads from this same buffer.
  /// </summary>
  public ItemInfo? Item { get { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public OperationColdingInfo? OperationInfo { get { int o = __p.__offset(8); return o != 0 ? (OperationColdingInfo?)(new OperationColdingInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  /// <summary>
  /// Both offsets must come from tables already ended on this builder, because no other table can
  /// be built while this one is open between StartObject and EndObject.
  /// </summary>
  public static Offset<RecoveryVisitOperationReply> CreateRecoveryVisitOperationReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>),
      Offset<OperationColdingInfo> OperationInfoOffset = default(Offset<OperationColdingInfo>)) {
    builder.StartObject(3);
    RecoveryVisitOperationReply.AddOperationInfo(builder, OperationInfoOffset);
    RecoveryVisitOperationReply.AddItem(builder, ItemOffset);
    RecoveryVisitOperationReply.AddRetCode(builder, RetCode);
    return RecoveryVisitOperationReply.EndRecoveryVisitOperationReply(builder);
  }

  public static void StartRecoveryVisitOperationReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  /// <summary>
  /// A default offset has value 0 and equals the default argument, so the builder skips it and the
  /// Item getter returns null.
  /// </summary>
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(1, ItemOffset.Value, 0); }
  public static void AddOperationInfo(FlatBufferBuilder builder, Offset<OperationColdingInfo> OperationInfoOffset) { builder.AddOffset(2, OperationInfoOffset.Value, 0); }
  public static Offset<RecoveryVisitOperationReply> EndRecoveryVisitOperationReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecoveryVisitOperationReply>(o);
  }
};

};
