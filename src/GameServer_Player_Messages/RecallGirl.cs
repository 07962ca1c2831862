/*
 * Defines a two-field request table holding a 64-bit ExileID and a 32-bit GirlID. Readers get a
 * view with GetRootAsRecallGirl and read each field through its vtable slot, getting 0 for any
 * omitted field. Writers use CreateRecallGirl, or the Start, Add and End methods in that order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0334, sent by AG_TcpManager.SendRecallGirl.
public struct RecallGirl : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecallGirl GetRootAsRecallGirl(ByteBuffer _bb) { return GetRootAsRecallGirl(_bb, new RecallGirl()); }
  public static RecallGirl GetRootAsRecallGirl(ByteBuffer _bb, RecallGirl obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecallGirl __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong ExileID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint GirlID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<RecallGirl> CreateRecallGirl(FlatBufferBuilder builder,
      ulong ExileID = 0,
      uint GirlID = 0) {
    // ExileID is added before GirlID so the 8-byte value is placed first and needs no padding.
    // Under default builder settings, a zero in either field leaves that field out of the buffer.
    builder.StartObject(2);
    RecallGirl.AddExileID(builder, ExileID);
    RecallGirl.AddGirlID(builder, GirlID);
    return RecallGirl.EndRecallGirl(builder);
  }

  public static void StartRecallGirl(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddExileID(FlatBufferBuilder builder, ulong ExileID) { builder.AddUlong(0, ExileID, 0); }
  public static void AddGirlID(FlatBufferBuilder builder, uint GirlID) { builder.AddUint(1, GirlID, 0); }
  public static Offset<RecallGirl> EndRecallGirl(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecallGirl>(o);
  }
};

}
