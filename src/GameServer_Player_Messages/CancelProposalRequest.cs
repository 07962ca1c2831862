/*
 * Wraps a FlatBuffers table holding one 64-bit ChildID. The static Create method, or the
 * Start/Add/End methods, write it into a FlatBufferBuilder. GetRootAs and the ChildID getter read
 * it back from a received ByteBuffer, where the struct keeps only the buffer and a position.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0359, sent by AG_TcpManager.SendCancelProposalRequest.
public struct CancelProposalRequest : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CancelProposalRequest GetRootAsCancelProposalRequest(ByteBuffer _bb) { return GetRootAsCancelProposalRequest(_bb, new CancelProposalRequest()); }
  /// <summary>
  /// The int at the buffer's current Position is the root table's offset relative to that Position,
  /// so adding Position gives the table's absolute start.
  /// </summary>
  public static CancelProposalRequest GetRootAsCancelProposalRequest(ByteBuffer _bb, CancelProposalRequest obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CancelProposalRequest __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable offset 4 is slot 0. An absent field reads back as 0, and AddChildID leaves the field
  /// out when given 0 unless the builder forces defaults.
  /// </summary>
  public ulong ChildID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<CancelProposalRequest> CreateCancelProposalRequest(FlatBufferBuilder builder,
      ulong ChildID = 0) {
    builder.StartObject(1);
    CancelProposalRequest.AddChildID(builder, ChildID);
    return CancelProposalRequest.EndCancelProposalRequest(builder);
  }

  public static void StartCancelProposalRequest(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddChildID(FlatBufferBuilder builder, ulong ChildID) { builder.AddUlong(0, ChildID, 0); }
  public static Offset<CancelProposalRequest> EndCancelProposalRequest(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CancelProposalRequest>(o);
  }
};

}
