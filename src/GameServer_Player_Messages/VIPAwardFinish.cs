/*
 * Holds a single ushort VIPAward in a FlatBuffers table. It is read with GetRootAsVIPAwardFinish
 * and built by CreateVIPAwardFinish, or by the Start, Add and End methods in that order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0C22, sent by AG_TcpManager.SendVIPAwardFinish.
public struct VIPAwardFinish : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static VIPAwardFinish GetRootAsVIPAwardFinish(ByteBuffer _bb) { return GetRootAsVIPAwardFinish(_bb, new VIPAwardFinish()); }
  public static VIPAwardFinish GetRootAsVIPAwardFinish(ByteBuffer _bb, VIPAwardFinish obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public VIPAwardFinish __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort VIPAward { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<VIPAwardFinish> CreateVIPAwardFinish(FlatBufferBuilder builder,
      ushort VIPAward = 0) {
    builder.StartObject(1);
    VIPAwardFinish.AddVIPAward(builder, VIPAward);
    return VIPAwardFinish.EndVIPAwardFinish(builder);
  }

  public static void StartVIPAwardFinish(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// This is slot 0 with a default of 0. A VIPAward of 0 is left out of the buffer and the reader's
  /// fallback returns 0, so the receiver cannot tell an omitted field from a zero.
  /// </summary>
  public static void AddVIPAward(FlatBufferBuilder builder, ushort VIPAward) { builder.AddUshort(0, VIPAward, 0); }
  public static Offset<VIPAwardFinish> EndVIPAwardFinish(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<VIPAwardFinish>(o);
  }
};

}
