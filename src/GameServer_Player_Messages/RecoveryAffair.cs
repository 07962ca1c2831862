/*
 * Handles a one-field request table whose only value is a 16-bit Times count. A reader takes it
 * from the buffer root with GetRootAsRecoveryAffair. A writer calls CreateRecoveryAffair, or
 * StartRecoveryAffair, AddTimes and EndRecoveryAffair in that order, then finishes the buffer with
 * the returned offset.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0503, sent by AG_TcpManager.SendRecoveryAffair.
public struct RecoveryAffair : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecoveryAffair GetRootAsRecoveryAffair(ByteBuffer _bb) { return GetRootAsRecoveryAffair(_bb, new RecoveryAffair()); }
  public static RecoveryAffair GetRootAsRecoveryAffair(ByteBuffer _bb, RecoveryAffair obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecoveryAffair __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Times is an unsigned 16-bit value ranging from 0 to 65535, and both a written 0 and an omitted
  /// field read back as 0.
  /// </summary>
  public ushort Times { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<RecoveryAffair> CreateRecoveryAffair(FlatBufferBuilder builder,
      ushort Times = 0) {
    builder.StartObject(1);
    RecoveryAffair.AddTimes(builder, Times);
    return RecoveryAffair.EndRecoveryAffair(builder);
  }

  public static void StartRecoveryAffair(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddTimes(FlatBufferBuilder builder, ushort Times) { builder.AddUshort(0, Times, 0); }
  public static Offset<RecoveryAffair> EndRecoveryAffair(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecoveryAffair>(o);
  }
};

}
