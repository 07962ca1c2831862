/*
 * Wraps a reply table with four slots: RetCode (uint), AffairType (ushort), AffairValue (ulong)
 * and a nested OperationColdingInfo table. The nested table must be finished before
 * StartGetAffairReply, and its offset is then stored in slot 3. For any field that was not
 * written, the scalar getters return 0 and OperationInfo returns null.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1501 to GetAffair.
public struct GetAffairReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetAffairReply GetRootAsGetAffairReply(ByteBuffer _bb) { return GetRootAsGetAffairReply(_bb, new GetAffairReply()); }
  public static GetAffairReply GetRootAsGetAffairReply(ByteBuffer _bb, GetAffairReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetAffairReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort AffairType { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong AffairValue { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// A table field holds a relative offset, so __indirect turns the field's position into the
  /// nested table's absolute position in the same buffer.
  /// </summary>
  public OperationColdingInfo? OperationInfo { get { int o = __p.__offset(10); return o != 0 ? (OperationColdingInfo?)(new OperationColdingInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<GetAffairReply> CreateGetAffairReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort AffairType = 0,
      ulong AffairValue = 0,
      Offset<OperationColdingInfo> OperationInfoOffset = default(Offset<OperationColdingInfo>)) {
    // Fields are added widest first: the 8-byte AffairValue, then the 4-byte offset and RetCode,
    // then the 2-byte AffairType, which keeps alignment padding small. The slot numbers, not this
    // order, decide where readers find each field.
    builder.StartObject(4);
    GetAffairReply.AddAffairValue(builder, AffairValue);
    GetAffairReply.AddOperationInfo(builder, OperationInfoOffset);
    GetAffairReply.AddRetCode(builder, RetCode);
    GetAffairReply.AddAffairType(builder, AffairType);
    return GetAffairReply.EndGetAffairReply(builder);
  }

  public static void StartGetAffairReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddAffairType(FlatBufferBuilder builder, ushort AffairType) { builder.AddUshort(1, AffairType, 0); }
  public static void AddAffairValue(FlatBufferBuilder builder, ulong AffairValue) { builder.AddUlong(2, AffairValue, 0); }
  public static void AddOperationInfo(FlatBufferBuilder builder, Offset<OperationColdingInfo> OperationInfoOffset) { builder.AddOffset(3, OperationInfoOffset.Value, 0); }
  public static Offset<GetAffairReply> EndGetAffairReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetAffairReply>(o);
  }
};

}
