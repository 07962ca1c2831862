/*
 * Holds two 16-bit counts, TimesLimited and TimesAvailable, and a 64-bit AvailableTime in a
 * FlatBuffers table. Values come back through getters that check the vtable and return 0 for any
 * field not stored. Build the table with CreateOperationColdingInfo, or with Start, the three Add
 * calls and End in that order.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct OperationColdingInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static OperationColdingInfo GetRootAsOperationColdingInfo(ByteBuffer _bb) { return GetRootAsOperationColdingInfo(_bb, new OperationColdingInfo()); }
  public static OperationColdingInfo GetRootAsOperationColdingInfo(ByteBuffer _bb, OperationColdingInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public OperationColdingInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort TimesLimited { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort TimesAvailable { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// AvailableTime is field id 2 at vtable slot 8; it is read as an unsigned 64-bit value at the
  /// table position plus the stored field offset.
  /// </summary>
  public ulong AvailableTime { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<OperationColdingInfo> CreateOperationColdingInfo(FlatBufferBuilder builder,
      ushort TimesLimited = 0,
      ushort TimesAvailable = 0,
      ulong AvailableTime = 0) {
    builder.StartObject(3);
    // The 8-byte field is added ahead of the two 2-byte counts, so it is placed with less
    // alignment padding; the order of the Add calls does not change which vtable slot each field
    // uses.
    OperationColdingInfo.AddAvailableTime(builder, AvailableTime);
    OperationColdingInfo.AddTimesAvailable(builder, TimesAvailable);
    OperationColdingInfo.AddTimesLimited(builder, TimesLimited);
    return OperationColdingInfo.EndOperationColdingInfo(builder);
  }

  public static void StartOperationColdingInfo(FlatBufferBuilder builder) { builder.StartObject(3); }
  /// <summary>
  /// Passing the default 0 leaves the field unwritten unless the builder forces defaults, and the
  /// getter still reports it as 0.
  /// </summary>
  public static void AddTimesLimited(FlatBufferBuilder builder, ushort TimesLimited) { builder.AddUshort(0, TimesLimited, 0); }
  public static void AddTimesAvailable(FlatBufferBuilder builder, ushort TimesAvailable) { builder.AddUshort(1, TimesAvailable, 0); }
  public static void AddAvailableTime(FlatBufferBuilder builder, ulong AvailableTime) { builder.AddUlong(2, AvailableTime, 0); }
  public static Offset<OperationColdingInfo> EndOperationColdingInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<OperationColdingInfo>(o);
  }
}


}
