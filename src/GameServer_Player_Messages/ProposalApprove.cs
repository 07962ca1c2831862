/*
 * Builds and reads a request that carries two 64-bit IDs and a 16-bit item type. A receiver wraps
 * the buffer with GetRootAsProposalApprove and reads the fields, each of which comes back as 0
 * when absent. A sender uses CreateProposalApprove, or StartProposalApprove, the three Add calls
 * and EndProposalApprove, and no other object may be started between Start and End.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0357, sent by AG_TcpManager.SendProposalApprove.
public struct ProposalApprove : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ProposalApprove GetRootAsProposalApprove(ByteBuffer _bb) { return GetRootAsProposalApprove(_bb, new ProposalApprove()); }
  public static ProposalApprove GetRootAsProposalApprove(ByteBuffer _bb, ProposalApprove obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ProposalApprove __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong ChildID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong OtherChildID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort ItemType { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ProposalApprove> CreateProposalApprove(FlatBufferBuilder builder,
      ulong ChildID = 0,
      ulong OtherChildID = 0,
      ushort ItemType = 0) {
    builder.StartObject(3);
    // OtherChildID is added before ChildID even though its index is 1. Both are 8 bytes, and each
    // value is placed by its field index, so swapping these calls changes only the byte layout,
    // not what readers see.
    ProposalApprove.AddOtherChildID(builder, OtherChildID);
    ProposalApprove.AddChildID(builder, ChildID);
    ProposalApprove.AddItemType(builder, ItemType);
    return ProposalApprove.EndProposalApprove(builder);
  }

  public static void StartProposalApprove(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddChildID(FlatBufferBuilder builder, ulong ChildID) { builder.AddUlong(0, ChildID, 0); }
  public static void AddOtherChildID(FlatBufferBuilder builder, ulong OtherChildID) { builder.AddUlong(1, OtherChildID, 0); }
  public static void AddItemType(FlatBufferBuilder builder, ushort ItemType) { builder.AddUshort(2, ItemType, 0); }
  public static Offset<ProposalApprove> EndProposalApprove(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ProposalApprove>(o);
  }
};

}
