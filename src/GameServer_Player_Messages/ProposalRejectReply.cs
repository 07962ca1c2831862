/*
 * Reads and writes the server's reply to a marriage rejection as a FlatBuffers table holding only
 * a uint return code. Writers use CreateProposalRejectReply or the Start, Add and End calls, and
 * readers wrap the received buffer with GetRoot.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

/// <summary>
/// S->C 结婚拒绝反馈
/// </summary>
public struct ProposalRejectReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ProposalRejectReply GetRootAsProposalRejectReply(ByteBuffer _bb) { return GetRootAsProposalRejectReply(_bb, new ProposalRejectReply()); }
  public static ProposalRejectReply GetRootAsProposalRejectReply(ByteBuffer _bb, ProposalRejectReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ProposalRejectReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<ProposalRejectReply> CreateProposalRejectReply(FlatBufferBuilder builder,
      uint RetCode = 0) {
    // StartObject(1) reserves one vtable slot. Slot 0 maps to vtable offset 4, the value RetCode
    // reads with __offset(4).
    builder.StartObject(1);
    ProposalRejectReply.AddRetCode(builder, RetCode);
    return ProposalRejectReply.EndProposalRejectReply(builder);
  }

  public static void StartProposalRejectReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A RetCode of 0 matches the default and is not written, so a reader finds the field absent and
  /// still gets 0.
  /// </summary>
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static Offset<ProposalRejectReply> EndProposalRejectReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ProposalRejectReply>(o);
  }
}


}
