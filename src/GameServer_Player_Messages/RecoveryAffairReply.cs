/*
 * Reads and writes a five-field FlatBuffers table for a recovery-affair reply. The fields are a
 * result code, an affair type and value, and optional nested OperationColdingInfo and ItemInfo
 * tables. Readers wrap a ByteBuffer through GetRootAsRecoveryAffairReply, and each property looks
 * its field up through the vtable, so nothing is read until a property is used. Writers either
 * call CreateRecoveryAffairReply once, or call Start, the Add methods and End in that order on one
 * builder, with the nested tables finished beforehand.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct RecoveryAffairReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecoveryAffairReply GetRootAsRecoveryAffairReply(ByteBuffer _bb) { return GetRootAsRecoveryAffairReply(_bb, new RecoveryAffairReply()); }
  /// <summary>
  /// The int at the buffer's current Position is an offset to the root table, relative to that
  /// Position; for example, Position 12 holding 20 puts the table at 32.
  /// </summary>
  public static RecoveryAffairReply GetRootAsRecoveryAffairReply(ByteBuffer _bb, RecoveryAffairReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecoveryAffairReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort AffairType { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Vtable offset 8 is slot 2 (4 + 2 × 2); a field left out when written, including one written as
  /// 0, reads back as 0.
  /// </summary>
  public ulong AffairValue { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// Returns null when the slot is absent; otherwise follows the stored offset to the sub-table,
  /// which lives in this same buffer.
  /// </summary>
  public OperationColdingInfo? OperationInfo { get { int o = __p.__offset(10); return o != 0 ? (OperationColdingInfo?)(new OperationColdingInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ItemInfo? Item { get { int o = __p.__offset(12); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<RecoveryAffairReply> CreateRecoveryAffairReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort AffairType = 0,
      ulong AffairValue = 0,
      Offset<OperationColdingInfo> OperationInfoOffset = default(Offset<OperationColdingInfo>),
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>)) {
    builder.StartObject(5);
    RecoveryAffairReply.AddAffairValue(builder, AffairValue);
    RecoveryAffairReply.AddItem(builder, ItemOffset);
    RecoveryAffairReply.AddOperationInfo(builder, OperationInfoOffset);
    RecoveryAffairReply.AddRetCode(builder, RetCode);
    RecoveryAffairReply.AddAffairType(builder, AffairType);
    return RecoveryAffairReply.EndRecoveryAffairReply(builder);
  }

  public static void StartRecoveryAffairReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddAffairType(FlatBufferBuilder builder, ushort AffairType) { builder.AddUshort(1, AffairType, 0); }
  public static void AddAffairValue(FlatBufferBuilder builder, ulong AffairValue) { builder.AddUlong(2, AffairValue, 0); }
  public static void AddOperationInfo(FlatBufferBuilder builder, Offset<OperationColdingInfo> OperationInfoOffset) { builder.AddOffset(3, OperationInfoOffset.Value, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(4, ItemOffset.Value, 0); }
  public static Offset<RecoveryAffairReply> EndRecoveryAffairReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecoveryAffairReply>(o);
  }
};


} // namespace GameServer_Player_Messages
