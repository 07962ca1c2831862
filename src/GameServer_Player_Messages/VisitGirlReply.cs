/*
 * Reads and builds the visit result table. It holds a result code, a vector of VistitEvent tables,
 * an optional OperationColdingInfo table, the Type and Luck ushorts, a ulong IncreaseLuckCost and
 * a vector of ulong ResourceLeft values. Nested tables and both vectors are stored as offsets, so
 * they must be built before StartVisitGirlReply and passed to the Create method or the matching
 * Add calls. Getters work out positions from the vtable on every call, and the struct keeps only
 * the buffer and the table position.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x133B to VisitGirl.
public struct VisitGirlReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static VisitGirlReply GetRootAsVisitGirlReply(ByteBuffer _bb) { return GetRootAsVisitGirlReply(_bb, new VisitGirlReply()); }
  public static VisitGirlReply GetRootAsVisitGirlReply(ByteBuffer _bb, VisitGirlReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public VisitGirlReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Each element is a 4-byte offset at vector start + j*4, which __indirect resolves to a
  /// VistitEvent. A missing vector gives null, and j must stay below EventLength because it is not
  /// checked.
  /// </summary>
  public VistitEvent? Event(int j) { int o = __p.__offset(6); return o != 0 ? (VistitEvent?)(new VistitEvent()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int EventLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
  public OperationColdingInfo? OperationInfo { get { int o = __p.__offset(8); return o != 0 ? (OperationColdingInfo?)(new OperationColdingInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ushort Type { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Luck { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// This is an eight-byte field in slot 5 (vtable offset 14). An absent value and a zero both read
  /// as 0.
  /// </summary>
  public ulong IncreaseLuckCost { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// Values are stored inline 8 bytes apart, so j = 2 reads at vector start + 16.
  /// </summary>
  public ulong ResourceLeft(int j) { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUlong(__p.__vector(o) + j * 8) : (ulong)0; }
  public int ResourceLeftLength { get { int o = __p.__offset(16); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<VisitGirlReply> CreateVisitGirlReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset EventOffset = default(VectorOffset),
      Offset<OperationColdingInfo> OperationInfoOffset = default(Offset<OperationColdingInfo>),
      ushort Type = 0,
      ushort Luck = 0,
      ulong IncreaseLuckCost = 0,
      VectorOffset ResourceLeftOffset = default(VectorOffset)) {
    builder.StartObject(7);
    // The ulong goes in first, then the 4-byte offsets and the uint, then the ushorts, largest to
    // smallest, which keeps alignment padding low. Read positions depend on slots, not on this
    // order.
    VisitGirlReply.AddIncreaseLuckCost(builder, IncreaseLuckCost);
    VisitGirlReply.AddResourceLeft(builder, ResourceLeftOffset);
    VisitGirlReply.AddOperationInfo(builder, OperationInfoOffset);
    VisitGirlReply.AddEvent(builder, EventOffset);
    VisitGirlReply.AddRetCode(builder, RetCode);
    VisitGirlReply.AddLuck(builder, Luck);
    VisitGirlReply.AddType(builder, Type);
    return VisitGirlReply.EndVisitGirlReply(builder);
  }

  public static void StartVisitGirlReply(FlatBufferBuilder builder) { builder.StartObject(7); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddEvent(FlatBufferBuilder builder, VectorOffset EventOffset) { builder.AddOffset(1, EventOffset.Value, 0); }
  /// <summary>
  /// Offsets must point to VistitEvent tables that are already finished. Pushing from the end keeps
  /// the array order.
  /// </summary>
  public static VectorOffset CreateEventVector(FlatBufferBuilder builder, Offset<VistitEvent>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartEventVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddOperationInfo(FlatBufferBuilder builder, Offset<OperationColdingInfo> OperationInfoOffset) { builder.AddOffset(2, OperationInfoOffset.Value, 0); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(3, Type, 0); }
  public static void AddLuck(FlatBufferBuilder builder, ushort Luck) { builder.AddUshort(4, Luck, 0); }
  public static void AddIncreaseLuckCost(FlatBufferBuilder builder, ulong IncreaseLuckCost) { builder.AddUlong(5, IncreaseLuckCost, 0); }
  public static void AddResourceLeft(FlatBufferBuilder builder, VectorOffset ResourceLeftOffset) { builder.AddOffset(6, ResourceLeftOffset.Value, 0); }
  /// <summary>
  /// Alignment 8 makes the builder pad so that each ulong starts on an 8-byte boundary. Data is
  /// pushed from the last index so that data[0] stays first.
  /// </summary>
  public static VectorOffset CreateResourceLeftVector(FlatBufferBuilder builder, ulong[] data) { builder.StartVector(8, data.Length, 8); for (int i = data.Length - 1; i >= 0; i--) builder.AddUlong(data[i]); return builder.EndVector(); }
  public static void StartResourceLeftVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 8); }
  public static Offset<VisitGirlReply> EndVisitGirlReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<VisitGirlReply>(o);
  }
};

}
