/*
 * Wraps a reply table with a uint RetCode in slot 0 and a nested OperationColdingInfo table in
 * slot 1. The nested table is built and ended first. Then StartGetGirlOperationReply,
 * AddOperationInfo, AddRetCode and EndGetGirlOperationReply complete this table.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1330 to GetGirlOperation.
public struct GetGirlOperationReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetGirlOperationReply GetRootAsGetGirlOperationReply(ByteBuffer _bb) { return GetRootAsGetGirlOperationReply(_bb, new GetGirlOperationReply()); }
  public static GetGirlOperationReply GetRootAsGetGirlOperationReply(ByteBuffer _bb, GetGirlOperationReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetGirlOperationReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// RetCode reads 0 when the field is absent, so a stored zero code and a missing one decode the
  /// same.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Resolves the stored relative offset with __indirect and returns null when the writer left slot
  /// 1 out, so callers check HasValue before use.
  /// </summary>
  public OperationColdingInfo? OperationInfo { get { int o = __p.__offset(6); return o != 0 ? (OperationColdingInfo?)(new OperationColdingInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<GetGirlOperationReply> CreateGetGirlOperationReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<OperationColdingInfo> OperationInfoOffset = default(Offset<OperationColdingInfo>)) {
    builder.StartObject(2);
    GetGirlOperationReply.AddOperationInfo(builder, OperationInfoOffset);
    GetGirlOperationReply.AddRetCode(builder, RetCode);
    return GetGirlOperationReply.EndGetGirlOperationReply(builder);
  }

  public static void StartGetGirlOperationReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  /// <summary>
  /// A default Offset has value 0, which equals the default and is not written; this is how the
  /// reply omits OperationInfo.
  /// </summary>
  public static void AddOperationInfo(FlatBufferBuilder builder, Offset<OperationColdingInfo> OperationInfoOffset) { builder.AddOffset(1, OperationInfoOffset.Value, 0); }
  public static Offset<GetGirlOperationReply> EndGetGirlOperationReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetGirlOperationReply>(o);
  }
};

}
