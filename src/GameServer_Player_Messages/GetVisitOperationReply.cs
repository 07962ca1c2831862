/*
 * Reads and writes a reply table with a return code, a nested OperationColdingInfo table, a 16-bit
 * Luck and a vector of 64-bit IncreaseLuckCost values. The nested table and the vector are built
 * in the builder first, and their offsets then go into CreateGetVisitOperationReply. When those
 * fields are absent, readers get null for OperationInfo and length 0 for the vector.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1339 to GetVisitOperation.
public struct GetVisitOperationReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetVisitOperationReply GetRootAsGetVisitOperationReply(ByteBuffer _bb) { return GetRootAsGetVisitOperationReply(_bb, new GetVisitOperationReply()); }
  public static GetVisitOperationReply GetRootAsGetVisitOperationReply(ByteBuffer _bb, GetVisitOperationReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetVisitOperationReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// A single table field stores a relative offset inside the field itself. So __indirect is
  /// applied at the field's own position, o + bb_pos, not at a vector slot.
  /// </summary>
  public OperationColdingInfo? OperationInfo { get { int o = __p.__offset(6); return o != 0 ? (OperationColdingInfo?)(new OperationColdingInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ushort Luck { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Elements are 8 bytes wide, so element j is at vector start + j*8; for example, j=2 reads 16
  /// bytes in.
  /// </summary>
  public ulong IncreaseLuckCost(int j) { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(__p.__vector(o) + j * 8) : (ulong)0; }
  public int IncreaseLuckCostLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetVisitOperationReply> CreateGetVisitOperationReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<OperationColdingInfo> OperationInfoOffset = default(Offset<OperationColdingInfo>),
      ushort Luck = 0,
      VectorOffset IncreaseLuckCostOffset = default(VectorOffset)) {
    builder.StartObject(4);
    // The 4-byte vector and table offsets and RetCode go in before the 2-byte Luck, which limits
    // padding.
    GetVisitOperationReply.AddIncreaseLuckCost(builder, IncreaseLuckCostOffset);
    GetVisitOperationReply.AddOperationInfo(builder, OperationInfoOffset);
    GetVisitOperationReply.AddRetCode(builder, RetCode);
    GetVisitOperationReply.AddLuck(builder, Luck);
    return GetVisitOperationReply.EndGetVisitOperationReply(builder);
  }

  public static void StartGetVisitOperationReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddOperationInfo(FlatBufferBuilder builder, Offset<OperationColdingInfo> OperationInfoOffset) { builder.AddOffset(1, OperationInfoOffset.Value, 0); }
  public static void AddLuck(FlatBufferBuilder builder, ushort Luck) { builder.AddUshort(2, Luck, 0); }
  public static void AddIncreaseLuckCost(FlatBufferBuilder builder, VectorOffset IncreaseLuckCostOffset) { builder.AddOffset(3, IncreaseLuckCostOffset.Value, 0); }
  /// <summary>
  /// StartVector is given an 8-byte element size and alignment, so the ulongs land on 8-byte
  /// boundaries.
  /// </summary>
  public static VectorOffset CreateIncreaseLuckCostVector(FlatBufferBuilder builder, ulong[] data) { builder.StartVector(8, data.Length, 8); for (int i = data.Length - 1; i >= 0; i--) builder.AddUlong(data[i]); return builder.EndVector(); }
  public static void StartIncreaseLuckCostVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 8); }
  public static Offset<GetVisitOperationReply> EndGetVisitOperationReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetVisitOperationReply>(o);
  }
};

}
