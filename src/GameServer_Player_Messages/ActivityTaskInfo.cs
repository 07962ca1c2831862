/*
 * Describes one task entry as a table holding a type, an id, a 64-bit value and a vector of 16-bit
 * Finished values. ActivityTaskGetInfoReply.Task returns instances that share the reply's
 * ByteBuffer rather than holding their own copy.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from ActivityTaskGetInfoReply.Task.
public struct ActivityTaskInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ActivityTaskInfo GetRootAsActivityTaskInfo(ByteBuffer _bb) { return GetRootAsActivityTaskInfo(_bb, new ActivityTaskInfo()); }
  public static ActivityTaskInfo GetRootAsActivityTaskInfo(ByteBuffer _bb, ActivityTaskInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ActivityTaskInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Type { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort ID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong Value { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// Elements are inline 2-byte values, so j = 3 reads at vector start plus 6. j is unchecked and
  /// must be below FinishedLength. A missing vector yields 0 rather than null.
  /// </summary>
  public ushort Finished(int j) { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(__p.__vector(o) + j * 2) : (ushort)0; }
  public int FinishedLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<ActivityTaskInfo> CreateActivityTaskInfo(FlatBufferBuilder builder,
      ushort Type = 0,
      ushort ID = 0,
      ulong Value = 0,
      VectorOffset FinishedOffset = default(VectorOffset)) {
    builder.StartObject(4);
    // The 8-byte value is added first, then the 4-byte vector offset, then the two 2-byte fields.
    ActivityTaskInfo.AddValue(builder, Value);
    // FinishedOffset must come from CreateFinishedVector or StartFinishedVector before StartObject
    // is called, since a vector cannot be built inside an open table.
    ActivityTaskInfo.AddFinished(builder, FinishedOffset);
    ActivityTaskInfo.AddID(builder, ID);
    ActivityTaskInfo.AddType(builder, Type);
    return ActivityTaskInfo.EndActivityTaskInfo(builder);
  }

  public static void StartActivityTaskInfo(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(0, Type, 0); }
  public static void AddID(FlatBufferBuilder builder, ushort ID) { builder.AddUshort(1, ID, 0); }
  public static void AddValue(FlatBufferBuilder builder, ulong Value) { builder.AddUlong(2, Value, 0); }
  public static void AddFinished(FlatBufferBuilder builder, VectorOffset FinishedOffset) { builder.AddOffset(3, FinishedOffset.Value, 0); }
  /// <summary>
  /// Element size and alignment are both 2. Values go in from the end because the builder writes
  /// backward.
  /// </summary>
  public static VectorOffset CreateFinishedVector(FlatBufferBuilder builder, ushort[] data) { builder.StartVector(2, data.Length, 2); for (int i = data.Length - 1; i >= 0; i--) builder.AddUshort(data[i]); return builder.EndVector(); }
  public static void StartFinishedVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(2, numElems, 2); }
  public static Offset<ActivityTaskInfo> EndActivityTaskInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ActivityTaskInfo>(o);
  }
};

}
