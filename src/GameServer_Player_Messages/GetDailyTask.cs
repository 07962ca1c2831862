/*
 * Wraps a request table with a single optional ushort Reserved in slot 0. It is decoded with
 * GetRootAsGetDailyTask and encoded with CreateGetDailyTask, or by calling StartGetDailyTask,
 * AddReserved and EndGetDailyTask on one builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0A00, sent by AG_TcpManager.SendGetDailyTask.
public struct GetDailyTask : IFlatbufferObject
{
  /// <summary>
  /// Holds the buffer and the table's start position; every getter reads relative to that position,
  /// so a wrapper only gives correct values while its buffer is unchanged.
  /// </summary>
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetDailyTask GetRootAsGetDailyTask(ByteBuffer _bb) { return GetRootAsGetDailyTask(_bb, new GetDailyTask()); }
  public static GetDailyTask GetRootAsGetDailyTask(ByteBuffer _bb, GetDailyTask obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetDailyTask __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetDailyTask> CreateGetDailyTask(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetDailyTask.AddReserved(builder, Reserved);
    return GetDailyTask.EndGetDailyTask(builder);
  }

  public static void StartGetDailyTask(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetDailyTask> EndGetDailyTask(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetDailyTask>(o);
  }
};

}
