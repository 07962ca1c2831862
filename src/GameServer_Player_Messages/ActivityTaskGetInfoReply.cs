/*
 * Holds a reply table of five fields: a return code, an activity id, a vector of ActivityTaskInfo
 * tables and two 64-bit times. They are read in place from a ByteBuffer once
 * GetRootAsActivityTaskGetInfoReply finds the root. Writers must finish every ActivityTaskInfo and
 * the task vector before opening this table, then add fields through
 * CreateActivityTaskGetInfoReply or the Start, Add and End methods.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x3110 to ActivityTaskGetInfo.
public struct ActivityTaskGetInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ActivityTaskGetInfoReply GetRootAsActivityTaskGetInfoReply(ByteBuffer _bb) { return GetRootAsActivityTaskGetInfoReply(_bb, new ActivityTaskGetInfoReply()); }
  public static ActivityTaskGetInfoReply GetRootAsActivityTaskGetInfoReply(ByteBuffer _bb, ActivityTaskGetInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ActivityTaskGetInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint ActivityID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Each element is a 4-byte offset followed through __indirect. No bound check is done, so j must
  /// be below TaskLength. Null comes back only when the vector field is missing.
  /// </summary>
  public ActivityTaskInfo? Task(int j) { int o = __p.__offset(8); return o != 0 ? (ActivityTaskInfo?)(new ActivityTaskInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int TaskLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// CloseTime and OpenTime are 8-byte values in slots 3 and 4, at vtable offsets 10 and 12.
  /// </summary>
  public ulong CloseTime { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong OpenTime { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<ActivityTaskGetInfoReply> CreateActivityTaskGetInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      uint ActivityID = 0,
      VectorOffset TaskOffset = default(VectorOffset),
      ulong CloseTime = 0,
      ulong OpenTime = 0) {
    builder.StartObject(5);
    // The two 8-byte times go in first, then the 4-byte offset and ids, which keeps alignment
    // padding inside the table small.
    ActivityTaskGetInfoReply.AddOpenTime(builder, OpenTime);
    ActivityTaskGetInfoReply.AddCloseTime(builder, CloseTime);
    ActivityTaskGetInfoReply.AddTask(builder, TaskOffset);
    ActivityTaskGetInfoReply.AddActivityID(builder, ActivityID);
    ActivityTaskGetInfoReply.AddRetCode(builder, RetCode);
    return ActivityTaskGetInfoReply.EndActivityTaskGetInfoReply(builder);
  }

  public static void StartActivityTaskGetInfoReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddActivityID(FlatBufferBuilder builder, uint ActivityID) { builder.AddUint(1, ActivityID, 0); }
  public static void AddTask(FlatBufferBuilder builder, VectorOffset TaskOffset) { builder.AddOffset(2, TaskOffset.Value, 0); }
  /// <summary>
  /// Elements are pushed from last to first because the builder grows downward, so data[0] becomes
  /// element 0 when read.
  /// </summary>
  public static VectorOffset CreateTaskVector(FlatBufferBuilder builder, Offset<ActivityTaskInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// For filling by hand: after this call, add numElems table offsets in reverse order and close
  /// with the builder's EndVector.
  /// </summary>
  public static void StartTaskVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddCloseTime(FlatBufferBuilder builder, ulong CloseTime) { builder.AddUlong(3, CloseTime, 0); }
  public static void AddOpenTime(FlatBufferBuilder builder, ulong OpenTime) { builder.AddUlong(4, OpenTime, 0); }
  public static Offset<ActivityTaskGetInfoReply> EndActivityTaskGetInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ActivityTaskGetInfoReply>(o);
  }
};

}
