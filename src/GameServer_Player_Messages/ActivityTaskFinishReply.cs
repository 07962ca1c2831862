/*
 * Reads and writes a four-field table: a return code, an activity id, a vector of ItemInfo tables
 * and a task id. Readers find the root with GetRootAsActivityTaskFinishReply and read each field
 * in place from the shared ByteBuffer. Writers must finish the item vector first, then use
 * CreateActivityTaskFinishReply or the Start, Add and End methods on the same builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x3111 to ActivityTaskFinish.
public struct ActivityTaskFinishReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ActivityTaskFinishReply GetRootAsActivityTaskFinishReply(ByteBuffer _bb) { return GetRootAsActivityTaskFinishReply(_bb, new ActivityTaskFinishReply()); }
  /// <summary>
  /// The four bytes at Position hold the root table's offset relative to Position, so a stored 12
  /// with Position 0 puts the table at byte 12.
  /// </summary>
  public static ActivityTaskFinishReply GetRootAsActivityTaskFinishReply(ByteBuffer _bb, ActivityTaskFinishReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ActivityTaskFinishReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// __offset returns 0 when the field's vtable slot is absent, so a missing field and a stored 0
  /// read the same.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint ActivityID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// j is not range-checked here and must stay below ItemLength. Each element is a 4-byte offset,
  /// so j = 2 reads the pointer at vector start plus 8 and follows it to the ItemInfo table. Null
  /// comes back only when the whole vector is absent.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ItemLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  public uint TaskID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<ActivityTaskFinishReply> CreateActivityTaskFinishReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      uint ActivityID = 0,
      VectorOffset ItemOffset = default(VectorOffset),
      uint TaskID = 0) {
    builder.StartObject(4);
    ActivityTaskFinishReply.AddTaskID(builder, TaskID);
    // ItemOffset must already be finished, because the builder cannot start a vector while this
    // object is open. The default VectorOffset has value 0 and is skipped, which leaves ItemLength
    // at 0.
    ActivityTaskFinishReply.AddItem(builder, ItemOffset);
    ActivityTaskFinishReply.AddActivityID(builder, ActivityID);
    ActivityTaskFinishReply.AddRetCode(builder, RetCode);
    return ActivityTaskFinishReply.EndActivityTaskFinishReply(builder);
  }

  public static void StartActivityTaskFinishReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddActivityID(FlatBufferBuilder builder, uint ActivityID) { builder.AddUint(1, ActivityID, 0); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  /// <summary>
  /// The builder writes back to front, so the loop runs from the last element down and data[0] ends
  /// up first in the vector.
  /// </summary>
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddTaskID(FlatBufferBuilder builder, uint TaskID) { builder.AddUint(3, TaskID, 0); }
  public static Offset<ActivityTaskFinishReply> EndActivityTaskFinishReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ActivityTaskFinishReply>(o);
  }
};

}
