/*
 * Reads and writes a two-slot FlatBuffers table: a uint RetCode and a vector of ProposalChildInfo
 * tables. Writers build each ProposalChildInfo, then the vector with CreateOtherChildrenVector or
 * StartOtherChildrenVector, and only then start this object. Readers use OtherChildrenLength and
 * OtherChildren(j) to walk the vector in place.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1354 to GetProposal.
public struct GetProposalReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetProposalReply GetRootAsGetProposalReply(ByteBuffer _bb) { return GetRootAsGetProposalReply(_bb, new GetProposalReply()); }
  public static GetProposalReply GetRootAsGetProposalReply(ByteBuffer _bb, GetProposalReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetProposalReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Element j is a 4-byte offset at vector start + j*4; with 3 children, j = 2 reads the offset at
  /// start + 8. j is not checked, so stay below OtherChildrenLength.
  /// </summary>
  public ProposalChildInfo? OtherChildren(int j) { int o = __p.__offset(6); return o != 0 ? (ProposalChildInfo?)(new ProposalChildInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// Returns 0, not an error, when slot 1 is absent, so an omitted vector reads the same as an
  /// empty one: no children.
  /// </summary>
  public int OtherChildrenLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetProposalReply> CreateGetProposalReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset OtherChildrenOffset = default(VectorOffset)) {
    builder.StartObject(2);
    GetProposalReply.AddOtherChildren(builder, OtherChildrenOffset);
    GetProposalReply.AddRetCode(builder, RetCode);
    return GetProposalReply.EndGetProposalReply(builder);
  }

  public static void StartGetProposalReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddOtherChildren(FlatBufferBuilder builder, VectorOffset OtherChildrenOffset) { builder.AddOffset(1, OtherChildrenOffset.Value, 0); }
  public static VectorOffset CreateOtherChildrenVector(FlatBufferBuilder builder, Offset<ProposalChildInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// After this call, the caller adds numElems offsets from last to first with builder.AddOffset
  /// and finishes with EndVector, as CreateOtherChildrenVector does.
  /// </summary>
  public static void StartOtherChildrenVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GetProposalReply> EndGetProposalReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetProposalReply>(o);
  }
};

}
