/*
 * Carries a produce request, a type and a times count, each stored as an unsigned 16-bit field in
 * a two-slot FlatBuffers table. It is read through GetRootAsRecoveryProduce and written through
 * CreateRecoveryProduce or the Start, Add and End calls on one builder.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

/// 生产
public struct RecoveryProduce : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecoveryProduce GetRootAsRecoveryProduce(ByteBuffer _bb) { return GetRootAsRecoveryProduce(_bb, new RecoveryProduce()); }
  public static RecoveryProduce GetRootAsRecoveryProduce(ByteBuffer _bb, RecoveryProduce obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecoveryProduce __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort ProduceType { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Slot 1 is at vtable offset 6; a Times field that was omitted or written as 0 reads back as 0,
  /// and the largest value it can carry is 65535.
  /// </summary>
  public ushort Times { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<RecoveryProduce> CreateRecoveryProduce(FlatBufferBuilder builder,
      ushort ProduceType = 0,
      ushort Times = 0) {
    builder.StartObject(2);
    // Each value equal to the default 0 is not written into the table.
    RecoveryProduce.AddTimes(builder, Times);
    RecoveryProduce.AddProduceType(builder, ProduceType);
    return RecoveryProduce.EndRecoveryProduce(builder);
  }

  public static void StartRecoveryProduce(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddProduceType(FlatBufferBuilder builder, ushort ProduceType) { builder.AddUshort(0, ProduceType, 0); }
  public static void AddTimes(FlatBufferBuilder builder, ushort Times) { builder.AddUshort(1, Times, 0); }
  public static Offset<RecoveryProduce> EndRecoveryProduce(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecoveryProduce>(o);
  }
};


} // namespace GameServer_Player_Messages
