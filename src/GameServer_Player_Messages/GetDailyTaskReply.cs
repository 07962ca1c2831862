/*
 * Wraps a reply table with a RetCode, a ushort Point, a vector of AwardInfo tables in Task and a
 * vector of ushorts in Bonus. Both vectors, and every AwardInfo, must be finished on the builder
 * before StartGetDailyTaskReply, and their offsets are then added to slots 2 and 3. Readers walk
 * Task with Task(j) and Bonus with Bonus(j), bounded by TaskLength and BonusLength.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1A00 to GetDailyTask.
public struct GetDailyTaskReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetDailyTaskReply GetRootAsGetDailyTaskReply(ByteBuffer _bb) { return GetRootAsGetDailyTaskReply(_bb, new GetDailyTaskReply()); }
  public static GetDailyTaskReply GetRootAsGetDailyTaskReply(ByteBuffer _bb, GetDailyTaskReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetDailyTaskReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Point { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Each Task element is a 4-byte offset to an AwardInfo table, so index j is read at the vector
  /// start plus 4*j and then dereferenced.
  /// </summary>
  public AwardInfo? Task(int j) { int o = __p.__offset(8); return o != 0 ? (AwardInfo?)(new AwardInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int TaskLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Bonus holds ushorts inline at 2 bytes each, so j = 3 is read at the vector start plus 6. An
  /// absent vector yields 0, not null, which cannot be told apart from a stored zero.
  /// </summary>
  public ushort Bonus(int j) { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(__p.__vector(o) + j * 2) : (ushort)0; }
  public int BonusLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetDailyTaskReply> CreateGetDailyTaskReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Point = 0,
      VectorOffset TaskOffset = default(VectorOffset),
      VectorOffset BonusOffset = default(VectorOffset)) {
    builder.StartObject(4);
    // The vector offsets and RetCode are 4 bytes each and go in before the 2-byte Point to limit
    // padding.
    GetDailyTaskReply.AddBonus(builder, BonusOffset);
    GetDailyTaskReply.AddTask(builder, TaskOffset);
    GetDailyTaskReply.AddRetCode(builder, RetCode);
    GetDailyTaskReply.AddPoint(builder, Point);
    return GetDailyTaskReply.EndGetDailyTaskReply(builder);
  }

  public static void StartGetDailyTaskReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddPoint(FlatBufferBuilder builder, ushort Point) { builder.AddUshort(1, Point, 0); }
  public static void AddTask(FlatBufferBuilder builder, VectorOffset TaskOffset) { builder.AddOffset(2, TaskOffset.Value, 0); }
  public static VectorOffset CreateTaskVector(FlatBufferBuilder builder, Offset<AwardInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartTaskVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddBonus(FlatBufferBuilder builder, VectorOffset BonusOffset) { builder.AddOffset(3, BonusOffset.Value, 0); }
  /// <summary>
  /// Values are added from the last index down because the builder grows toward the front. The
  /// element size and alignment of 2 passed to StartVector match ushort.
  /// </summary>
  public static VectorOffset CreateBonusVector(FlatBufferBuilder builder, ushort[] data) { builder.StartVector(2, data.Length, 2); for (int i = data.Length - 1; i >= 0; i--) builder.AddUshort(data[i]); return builder.EndVector(); }
  public static void StartBonusVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(2, numElems, 2); }
  public static Offset<GetDailyTaskReply> EndGetDailyTaskReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetDailyTaskReply>(o);
  }
};

}
