/*
 * Reads and builds a three-field table with a ushort Status, a ushort ID and a uint Value, in
 * slots 0 to 2. Instances are reached either as a root through GetRootAsAwardInfo or by a parent
 * table's accessor through __assign.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from GetDailyTaskReply.Task.
public struct AwardInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AwardInfo GetRootAsAwardInfo(ByteBuffer _bb) { return GetRootAsAwardInfo(_bb, new AwardInfo()); }
  public static AwardInfo GetRootAsAwardInfo(ByteBuffer _bb, AwardInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AwardInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Status is in slot 0, so its vtable offset is 4; ID (slot 1) is at 6 and Value (slot 2) at 8,
  /// matching the Add methods below.
  /// </summary>
  public ushort Status { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort ID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint Value { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<AwardInfo> CreateAwardInfo(FlatBufferBuilder builder,
      ushort Status = 0,
      ushort ID = 0,
      uint Value = 0) {
    // Value, the only 4-byte field, is added before the two 2-byte fields so the larger value is
    // aligned first.
    builder.StartObject(3);
    AwardInfo.AddValue(builder, Value);
    AwardInfo.AddID(builder, ID);
    AwardInfo.AddStatus(builder, Status);
    return AwardInfo.EndAwardInfo(builder);
  }

  public static void StartAwardInfo(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddStatus(FlatBufferBuilder builder, ushort Status) { builder.AddUshort(0, Status, 0); }
  public static void AddID(FlatBufferBuilder builder, ushort ID) { builder.AddUshort(1, ID, 0); }
  public static void AddValue(FlatBufferBuilder builder, uint Value) { builder.AddUint(2, Value, 0); }
  public static Offset<AwardInfo> EndAwardInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<AwardInfo>(o);
  }
};

}
