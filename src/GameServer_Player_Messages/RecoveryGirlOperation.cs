/*
 * Wraps a FlatBuffers table whose only field is an unsigned 16-bit Reserved value. Messages are
 * read with GetRootAsRecoveryGirlOperation and written with CreateRecoveryGirlOperation or the
 * Start, AddReserved, End sequence on a FlatBufferBuilder.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

/// 女神付出
public struct RecoveryGirlOperation : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecoveryGirlOperation GetRootAsRecoveryGirlOperation(ByteBuffer _bb) { return GetRootAsRecoveryGirlOperation(_bb, new RecoveryGirlOperation()); }
  public static RecoveryGirlOperation GetRootAsRecoveryGirlOperation(ByteBuffer _bb, RecoveryGirlOperation obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecoveryGirlOperation __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot 0 sits at vtable offset 4; when the field is absent the getter returns 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<RecoveryGirlOperation> CreateRecoveryGirlOperation(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    // One slot is declared before the field is added.
    builder.StartObject(1);
    RecoveryGirlOperation.AddReserved(builder, Reserved);
    return RecoveryGirlOperation.EndRecoveryGirlOperation(builder);
  }

  public static void StartRecoveryGirlOperation(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A value of 0 equals the default and is not stored, which the getter reads back as 0 anyway.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<RecoveryGirlOperation> EndRecoveryGirlOperation(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecoveryGirlOperation>(o);
  }
};


} // namespace GameServer_Player_Messages
