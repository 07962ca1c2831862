/*
 * Reads and writes a three-field FlatBuffers table for a marriage request: a ulong ChildID, a uint
 * OtherPlayerID and a ushort ItemType. All three fields are scalars stored inline, so no nested
 * object has to be built before StartObject. A reader gets 0 for any field the writer left at 0.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct ProposalRequest : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ProposalRequest GetRootAsProposalRequest(ByteBuffer _bb) { return GetRootAsProposalRequest(_bb, new ProposalRequest()); }
  public static ProposalRequest GetRootAsProposalRequest(ByteBuffer _bb, ProposalRequest obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ProposalRequest __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong ChildID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint OtherPlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 2 maps to vtable offset 4 + 2*2 = 8. The vtable entry there gives the field's position
  /// inside the table, which is added to bb_pos to read the two bytes.
  /// </summary>
  public ushort ItemType { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ProposalRequest> CreateProposalRequest(FlatBufferBuilder builder,
      ulong ChildID = 0,
      uint OtherPlayerID = 0,
      ushort ItemType = 0) {
    builder.StartObject(3);
    // Fields go in from widest to narrowest (8, 4, then 2 bytes), which keeps alignment padding
    // inside the table small.
    ProposalRequest.AddChildID(builder, ChildID);
    ProposalRequest.AddOtherPlayerID(builder, OtherPlayerID);
    ProposalRequest.AddItemType(builder, ItemType);
    return ProposalRequest.EndProposalRequest(builder);
  }

  public static void StartProposalRequest(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddChildID(FlatBufferBuilder builder, ulong ChildID) { builder.AddUlong(0, ChildID, 0); }
  public static void AddOtherPlayerID(FlatBufferBuilder builder, uint OtherPlayerID) { builder.AddUint(1, OtherPlayerID, 0); }
  public static void AddItemType(FlatBufferBuilder builder, ushort ItemType) { builder.AddUshort(2, ItemType, 0); }
  public static Offset<ProposalRequest> EndProposalRequest(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ProposalRequest>(o);
  }
}


}
