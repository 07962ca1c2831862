/*
 * Reads and builds the FlatBuffers table of an activity task finish request, which carries an
 * activity id, a type id and a task id. Readers find each field through the vtable and get 0 when
 * it is absent. Writers call Create, or Start, the Add calls and End, on one FlatBufferBuilder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x2111, sent by AG_TcpManager.SendActivityTaskFinish.
public struct ActivityTaskFinish : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ActivityTaskFinish GetRootAsActivityTaskFinish(ByteBuffer _bb) { return GetRootAsActivityTaskFinish(_bb, new ActivityTaskFinish()); }
  public static ActivityTaskFinish GetRootAsActivityTaskFinish(ByteBuffer _bb, ActivityTaskFinish obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ActivityTaskFinish __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint ActivityID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort TypeID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Slot 8 is field 2, since (8 - 4) / 2 = 2, the index that AddTaskID writes.
  /// </summary>
  public ushort TaskID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ActivityTaskFinish> CreateActivityTaskFinish(FlatBufferBuilder builder,
      uint ActivityID = 0,
      ushort TypeID = 0,
      ushort TaskID = 0) {
    // The 4-byte ActivityID goes in before the two 2-byte ids to limit padding. TaskID is added
    // before TypeID yet still lands in slot 2, because the slots come from the indices.
    builder.StartObject(3);
    ActivityTaskFinish.AddActivityID(builder, ActivityID);
    ActivityTaskFinish.AddTaskID(builder, TaskID);
    ActivityTaskFinish.AddTypeID(builder, TypeID);
    return ActivityTaskFinish.EndActivityTaskFinish(builder);
  }

  public static void StartActivityTaskFinish(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddActivityID(FlatBufferBuilder builder, uint ActivityID) { builder.AddUint(0, ActivityID, 0); }
  public static void AddTypeID(FlatBufferBuilder builder, ushort TypeID) { builder.AddUshort(1, TypeID, 0); }
  public static void AddTaskID(FlatBufferBuilder builder, ushort TaskID) { builder.AddUshort(2, TaskID, 0); }
  public static Offset<ActivityTaskFinish> EndActivityTaskFinish(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ActivityTaskFinish>(o);
  }
};

}
