/*
 * Wraps a one-field FlatBuffers table carrying a 64-bit child ID. GetRootAsRecoveryChildOperation
 * reads it from a buffer, and CreateRecoveryChildOperation, or Start, AddChildID and End in that
 * order, writes it into a FlatBufferBuilder.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

/// 孩子培养
public struct RecoveryChildOperation : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecoveryChildOperation GetRootAsRecoveryChildOperation(ByteBuffer _bb) { return GetRootAsRecoveryChildOperation(_bb, new RecoveryChildOperation()); }
  public static RecoveryChildOperation GetRootAsRecoveryChildOperation(ByteBuffer _bb, RecoveryChildOperation obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecoveryChildOperation __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Reads slot 0 at vtable offset 4; a missing field yields 0, so an ID of 0 cannot be told apart
  /// from an absent one.
  /// </summary>
  public ulong ChildID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<RecoveryChildOperation> CreateRecoveryChildOperation(FlatBufferBuilder builder,
      ulong ChildID = 0) {
    builder.StartObject(1);
    RecoveryChildOperation.AddChildID(builder, ChildID);
    return RecoveryChildOperation.EndRecoveryChildOperation(builder);
  }

  public static void StartRecoveryChildOperation(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// Passing 0, the default, leaves the field out of the table entirely.
  /// </summary>
  public static void AddChildID(FlatBufferBuilder builder, ulong ChildID) { builder.AddUlong(0, ChildID, 0); }
  public static Offset<RecoveryChildOperation> EndRecoveryChildOperation(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecoveryChildOperation>(o);
  }
};


} // namespace GameServer_Player_Messages
