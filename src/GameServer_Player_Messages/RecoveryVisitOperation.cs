/*
 * Wraps a one-field FlatBuffers table holding a ushort Reserved, read and written in place over a
 * ByteBuffer. Reading starts at GetRootAsRecoveryVisitOperation, which points the struct at the
 * root table; Reserved is then read through the table's vtable. Writing goes through
 * CreateRecoveryVisitOperation, or through StartRecoveryVisitOperation, AddReserved and
 * EndRecoveryVisitOperation called in that order on one builder.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct RecoveryVisitOperation : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecoveryVisitOperation GetRootAsRecoveryVisitOperation(ByteBuffer _bb) { return GetRootAsRecoveryVisitOperation(_bb, new RecoveryVisitOperation()); }
  /// <summary>
  /// The root begins with an int offset measured from the buffer's Position; for example, Position
  /// 0 holding 12 puts the table at byte 12. obj is passed as a struct copy, so only the returned
  /// value is set up.
  /// </summary>
  public static RecoveryVisitOperation GetRootAsRecoveryVisitOperation(ByteBuffer _bb, RecoveryVisitOperation obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecoveryVisitOperation __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable offset 4 is field slot 0, and an offset of 0 means the field was not stored, so 0 is
  /// returned.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<RecoveryVisitOperation> CreateRecoveryVisitOperation(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    RecoveryVisitOperation.AddReserved(builder, Reserved);
    return RecoveryVisitOperation.EndRecoveryVisitOperation(builder);
  }

  public static void StartRecoveryVisitOperation(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// With a default of 0, the builder leaves a zero value out unless it forces defaults, and the
  /// reader still yields 0.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<RecoveryVisitOperation> EndRecoveryVisitOperation(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecoveryVisitOperation>(o);
  }
};

};
