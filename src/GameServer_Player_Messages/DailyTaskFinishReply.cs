/*
 * Reads and writes a FlatBuffers table with four fields: three scalars and a reference to an
 * ItemInfo table. GetRootAsDailyTaskFinishReply points the Table view at the root, and each
 * property looks its field up in the vtable on every read, giving 0 or null when the field is
 * absent. Writers use CreateDailyTaskFinishReply, or Start, then the Add calls, then End in that
 * order, building the ItemInfo first.
 */
namespace GameServer_Player_Messages {
public struct DailyTaskFinishReply : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static DailyTaskFinishReply GetRootAsDailyTaskFinishReply(FlatBuffers.ByteBuffer _bb) { return GetRootAsDailyTaskFinishReply(_bb, new DailyTaskFinishReply()); }
  /// <summary>
  /// The first int at the buffer's Position is the root offset relative to that Position, so adding
  /// the two gives the table's absolute start.
  /// </summary>
  public static DailyTaskFinishReply GetRootAsDailyTaskFinishReply(FlatBuffers.ByteBuffer _bb, DailyTaskFinishReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public DailyTaskFinishReply __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Point { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Vtable slots are 4 + 2 × field index, so TaskID, added as field 2, is read from slot 8.
  /// </summary>
  public uint TaskID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ItemInfo? GotItem { get { int o = __p.__offset(10); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static FlatBuffers.Offset<DailyTaskFinishReply> CreateDailyTaskFinishReply(FlatBuffers.FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Point = 0,
      uint TaskID = 0,
      FlatBuffers.Offset<ItemInfo> GotItemOffset = default(FlatBuffers.Offset<ItemInfo>)) {
    builder.StartObject(4);
    // Fields are added widest first so the builder needs less padding; the ItemInfo offset
    // defaults to 0, which the builder skips, so GotItem then reads null.
    DailyTaskFinishReply.AddGotItem(builder, GotItemOffset);
    DailyTaskFinishReply.AddTaskID(builder, TaskID);
    DailyTaskFinishReply.AddRetCode(builder, RetCode);
    DailyTaskFinishReply.AddPoint(builder, Point);
    return DailyTaskFinishReply.EndDailyTaskFinishReply(builder);
  }

  public static void StartDailyTaskFinishReply(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBuffers.FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddPoint(FlatBuffers.FlatBufferBuilder builder, ushort Point) { builder.AddUshort(1, Point, 0); }
  public static void AddTaskID(FlatBuffers.FlatBufferBuilder builder, uint TaskID) { builder.AddUint(2, TaskID, 0); }
  public static void AddGotItem(FlatBuffers.FlatBufferBuilder builder, FlatBuffers.Offset<ItemInfo> GotItemOffset) { builder.AddOffset(3, GotItemOffset.Value, 0); }
  public static FlatBuffers.Offset<DailyTaskFinishReply> EndDailyTaskFinishReply(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<DailyTaskFinishReply>(o);
  }
};
};
