/*
 * Reads and writes a one-field FlatBuffers table carrying a ulong OtherChildID for a marriage
 * rejection request. GetRoot wraps a received buffer, and CreateProposalReject or the Start, Add
 * and End calls build a new one.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

/// <summary>
/// C->S 结婚拒绝请求
/// </summary>
public struct ProposalReject : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ProposalReject GetRootAsProposalReject(ByteBuffer _bb) { return GetRootAsProposalReject(_bb, new ProposalReject()); }
  public static ProposalReject GetRootAsProposalReject(ByteBuffer _bb, ProposalReject obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ProposalReject __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Returns 0 both when the field is absent and when the sender passed 0. AddUlong with a default
  /// of 0 leaves a zero value out of the table, so the two cases cannot be told apart.
  /// </summary>
  public ulong OtherChildID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<ProposalReject> CreateProposalReject(FlatBufferBuilder builder,
      ulong OtherChildID = 0) {
    builder.StartObject(1);
    ProposalReject.AddOtherChildID(builder, OtherChildID);
    return ProposalReject.EndProposalReject(builder);
  }

  public static void StartProposalReject(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddOtherChildID(FlatBufferBuilder builder, ulong OtherChildID) { builder.AddUlong(0, OtherChildID, 0); }
  public static Offset<ProposalReject> EndProposalReject(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ProposalReject>(o);
  }
}


}
