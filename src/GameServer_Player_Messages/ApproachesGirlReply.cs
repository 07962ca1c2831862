/*
 * Describes a reply table with a return code, a type, a vector of ApproachesGirlResult tables and
 * two nested tables, OperationColdingInfo and BabyChildInfo. Readers get each nested table as a
 * new struct view over the same ByteBuffer, or null when the field is absent. Writers must build
 * the result tables, the vector and the nested tables first, because a FlatBufferBuilder cannot
 * start one object while another is open. Only then do they start this table and add those
 * offsets.
 */
namespace GameServer_Player_Messages
{

using System;
using FlatBuffers;

public struct ApproachesGirlReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ApproachesGirlReply GetRootAsApproachesGirlReply(ByteBuffer _bb) { return GetRootAsApproachesGirlReply(_bb, new ApproachesGirlReply()); }
  public static ApproachesGirlReply GetRootAsApproachesGirlReply(ByteBuffer _bb, ApproachesGirlReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ApproachesGirlReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Type { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Element j sits at the vector start plus j × 4 and holds an offset that __indirect follows to
  /// the table. j is expected to lie in the range 0 to ResultLength − 1.
  /// </summary>
  public ApproachesGirlResult? Result(int j) { int o = __p.__offset(8); return o != 0 ? (ApproachesGirlResult?)(new ApproachesGirlResult()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// Returns 0 when the vector field is absent, so a loop over Result then runs no times.
  /// </summary>
  public int ResultLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  public OperationColdingInfo? OperationInfo { get { int o = __p.__offset(10); return o != 0 ? (OperationColdingInfo?)(new OperationColdingInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public BabyChildInfo? Child { get { int o = __p.__offset(12); return o != 0 ? (BabyChildInfo?)(new BabyChildInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<ApproachesGirlReply> CreateApproachesGirlReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Type = 0,
      VectorOffset ResultOffset = default(VectorOffset),
      Offset<OperationColdingInfo> OperationInfoOffset = default(Offset<OperationColdingInfo>),
      Offset<BabyChildInfo> ChildOffset = default(Offset<BabyChildInfo>)) {
    builder.StartObject(5);
    // The offsets are added before the smaller RetCode and Type scalars. A default offset of 0 is
    // skipped, which leaves that field absent.
    AddChild(builder, ChildOffset);
    AddOperationInfo(builder, OperationInfoOffset);
    AddResult(builder, ResultOffset);
    AddRetCode(builder, RetCode);
    AddType(builder, Type);
    return EndApproachesGirlReply(builder);
  }

  public static void StartApproachesGirlReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(1, Type, 0); }
  public static void AddResult(FlatBufferBuilder builder, VectorOffset ResultOffset) { builder.AddOffset(2, ResultOffset.Value, 0); }
  /// <summary>
  /// Elements are added from last to first because the builder writes back to front. For three
  /// results, data[2] is written first and data[0] ends up at index 0.
  /// </summary>
  public static VectorOffset CreateResultVector(FlatBufferBuilder builder, Offset<ApproachesGirlResult>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static VectorOffset CreateResultVectorBlock(FlatBufferBuilder builder, Offset<ApproachesGirlResult>[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  public static void StartResultVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddOperationInfo(FlatBufferBuilder builder, Offset<OperationColdingInfo> OperationInfoOffset) { builder.AddOffset(3, OperationInfoOffset.Value, 0); }
  public static void AddChild(FlatBufferBuilder builder, Offset<BabyChildInfo> ChildOffset) { builder.AddOffset(4, ChildOffset.Value, 0); }
  public static Offset<ApproachesGirlReply> EndApproachesGirlReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ApproachesGirlReply>(o);
  }
};
}
