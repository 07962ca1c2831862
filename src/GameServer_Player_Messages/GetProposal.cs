/*
 * Reads and writes a one-slot FlatBuffers table carrying a ulong ChildID. It is built with
 * CreateGetProposal or Start/Add/End and read with GetRootAsGetProposal.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0354, sent by AG_TcpManager.SendGetProposal.
public struct GetProposal : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetProposal GetRootAsGetProposal(ByteBuffer _bb) { return GetRootAsGetProposal(_bb, new GetProposal()); }
  public static GetProposal GetRootAsGetProposal(ByteBuffer _bb, GetProposal obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetProposal __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Reads 8 bytes at the field's position. An absent slot, which is what a ChildID of 0 produces
  /// on write, yields 0.
  /// </summary>
  public ulong ChildID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<GetProposal> CreateGetProposal(FlatBufferBuilder builder,
      ulong ChildID = 0) {
    builder.StartObject(1);
    GetProposal.AddChildID(builder, ChildID);
    return GetProposal.EndGetProposal(builder);
  }

  public static void StartGetProposal(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// AddUlong aligns the builder to 8 bytes before writing, so the table may carry padding before
  /// this field.
  /// </summary>
  public static void AddChildID(FlatBufferBuilder builder, ulong ChildID) { builder.AddUlong(0, ChildID, 0); }
  public static Offset<GetProposal> EndGetProposal(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetProposal>(o);
  }
};

}
