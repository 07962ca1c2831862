namespace GameServer_Player_Messages
{

using System;
using FlatBuffers;

public struct NotifyRecharge : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static NotifyRecharge GetRootAsNotifyRecharge(ByteBuffer _bb) { return GetRootAsNotifyRecharge(_bb, new NotifyRecharge()); }
  public static NotifyRecharge GetRootAsNotifyRecharge(ByteBuffer _bb, NotifyRecharge obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public NotifyRecharge __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint PayID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string OrderID { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetOrderIDBytes() { return __p.__vector_as_span(6); }
#else
  public ArraySegment<byte>? GetOrderIDBytes() { return __p.__vector_as_arraysegment(6); }
#endif
  public byte[] GetOrderIDArray() { return __p.__vector_as_array<byte>(6); }
  public ushort VIP { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint VIPExp { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<NotifyRecharge> CreateNotifyRecharge(FlatBufferBuilder builder,
      uint PayID = 0,
      StringOffset OrderIDOffset = default(StringOffset),
      ushort VIP = 0,
      uint VIPExp = 0) {
    builder.StartObject(4);
    NotifyRecharge.AddVIPExp(builder, VIPExp);
    NotifyRecharge.AddOrderID(builder, OrderIDOffset);
    NotifyRecharge.AddPayID(builder, PayID);
    NotifyRecharge.AddVIP(builder, VIP);
    return NotifyRecharge.EndNotifyRecharge(builder);
  }

  public static void StartNotifyRecharge(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddPayID(FlatBufferBuilder builder, uint PayID) { builder.AddUint(0, PayID, 0); }
  public static void AddOrderID(FlatBufferBuilder builder, StringOffset OrderIDOffset) { builder.AddOffset(1, OrderIDOffset.Value, 0); }
  public static void AddVIP(FlatBufferBuilder builder, ushort VIP) { builder.AddUshort(2, VIP, 0); }
  public static void AddVIPExp(FlatBufferBuilder builder, uint VIPExp) { builder.AddUint(3, VIPExp, 0); }
  public static Offset<NotifyRecharge> EndNotifyRecharge(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<NotifyRecharge>(o);
  }
}


}
