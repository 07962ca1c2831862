/*
 * Reads and writes a one-slot FlatBuffers table carrying a ushort ProduceType. CreateGetProduce
 * builds it, and GetRootAsGetProduce views a received buffer without copying.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0511, sent by AG_TcpManager.SendGetProduce.
public struct GetProduce : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetProduce GetRootAsGetProduce(ByteBuffer _bb) { return GetRootAsGetProduce(_bb, new GetProduce()); }
  public static GetProduce GetRootAsGetProduce(ByteBuffer _bb, GetProduce obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetProduce __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Returns 0 both when ProduceType was 0 at build time and when the slot is absent, because the
  /// builder omits values equal to the default.
  /// </summary>
  public ushort ProduceType { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetProduce> CreateGetProduce(FlatBufferBuilder builder,
      ushort ProduceType = 0) {
    builder.StartObject(1);
    GetProduce.AddProduceType(builder, ProduceType);
    return GetProduce.EndGetProduce(builder);
  }

  /// <summary>
  /// StartObject(1) reserves one vtable slot, the one that AddProduceType fills at index 0.
  /// </summary>
  public static void StartGetProduce(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddProduceType(FlatBufferBuilder builder, ushort ProduceType) { builder.AddUshort(0, ProduceType, 0); }
  public static Offset<GetProduce> EndGetProduce(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetProduce>(o);
  }
};

}
