/*
 * Holds one uint TaskID in slot 0 of a FlatBuffers table. It is opened with
 * GetRootAsDailyTaskFinish and built with CreateDailyTaskFinish or with Start, AddTaskID and End.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0A01, sent by AG_TcpManager.SendDailyTaskFinish.
public struct DailyTaskFinish : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static DailyTaskFinish GetRootAsDailyTaskFinish(ByteBuffer _bb) { return GetRootAsDailyTaskFinish(_bb, new DailyTaskFinish()); }
  public static DailyTaskFinish GetRootAsDailyTaskFinish(ByteBuffer _bb, DailyTaskFinish obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public DailyTaskFinish __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot 0 is vtable offset 4. A missing field and a written 0 both read back as 0.
  /// </summary>
  public uint TaskID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<DailyTaskFinish> CreateDailyTaskFinish(FlatBufferBuilder builder,
      uint TaskID = 0) {
    // StartObject(1) sizes the vtable for exactly one field, matching the single slot that
    // AddTaskID uses.
    builder.StartObject(1);
    DailyTaskFinish.AddTaskID(builder, TaskID);
    return DailyTaskFinish.EndDailyTaskFinish(builder);
  }

  public static void StartDailyTaskFinish(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddTaskID(FlatBufferBuilder builder, uint TaskID) { builder.AddUint(0, TaskID, 0); }
  public static Offset<DailyTaskFinish> EndDailyTaskFinish(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<DailyTaskFinish>(o);
  }
};

}
