/*
 * Reads and writes a three-slot FlatBuffers table: a uint RetCode, an offset to an
 * OperationColdingInfo table, and a ushort ProduceType. The OperationColdingInfo table has to be
 * finished before StartObject(3), because the builder does not nest objects. Readers reach it
 * through OperationInfo, a view that shares the same ByteBuffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1511 to GetProduce.
public struct GetProduceReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetProduceReply GetRootAsGetProduceReply(ByteBuffer _bb) { return GetRootAsGetProduceReply(_bb, new GetProduceReply()); }
  public static GetProduceReply GetRootAsGetProduceReply(ByteBuffer _bb, GetProduceReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetProduceReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 1 holds a relative offset; __indirect adds the stored value to its own position to find
  /// the OperationColdingInfo table. Null means the slot was left empty.
  /// </summary>
  public OperationColdingInfo? OperationInfo { get { int o = __p.__offset(6); return o != 0 ? (OperationColdingInfo?)(new OperationColdingInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ushort ProduceType { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetProduceReply> CreateGetProduceReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<OperationColdingInfo> OperationInfoOffset = default(Offset<OperationColdingInfo>),
      ushort ProduceType = 0) {
    builder.StartObject(3);
    // The 4-byte offset and RetCode come before the 2-byte ProduceType to reduce padding. The slot
    // numbers stay fixed by the Add methods.
    GetProduceReply.AddOperationInfo(builder, OperationInfoOffset);
    GetProduceReply.AddRetCode(builder, RetCode);
    GetProduceReply.AddProduceType(builder, ProduceType);
    return GetProduceReply.EndGetProduceReply(builder);
  }

  public static void StartGetProduceReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddOperationInfo(FlatBufferBuilder builder, Offset<OperationColdingInfo> OperationInfoOffset) { builder.AddOffset(1, OperationInfoOffset.Value, 0); }
  public static void AddProduceType(FlatBufferBuilder builder, ushort ProduceType) { builder.AddUshort(2, ProduceType, 0); }
  public static Offset<GetProduceReply> EndGetProduceReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetProduceReply>(o);
  }
};

}
