/*
 * Reads and writes a one-field request table holding a ushort EventID. A reader wraps the buffer
 * with GetRootAsCabinetGetEventInfo, and a writer uses CreateCabinetGetEventInfo or calls Start,
 * AddEventID and End in order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0BA1, sent by AG_TcpManager.SendCabinetGetEventInfo.
public struct CabinetGetEventInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CabinetGetEventInfo GetRootAsCabinetGetEventInfo(ByteBuffer _bb) { return GetRootAsCabinetGetEventInfo(_bb, new CabinetGetEventInfo()); }
  public static CabinetGetEventInfo GetRootAsCabinetGetEventInfo(ByteBuffer _bb, CabinetGetEventInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CabinetGetEventInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// An EventID of 0 is not written, so a receiver cannot tell 0 from a missing field.
  /// </summary>
  public ushort EventID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<CabinetGetEventInfo> CreateCabinetGetEventInfo(FlatBufferBuilder builder,
      ushort EventID = 0) {
    // StartObject(1) reserves one vtable slot. Adding to a field index of 1 or higher before
    // EndObject would go past that reservation.
    builder.StartObject(1);
    CabinetGetEventInfo.AddEventID(builder, EventID);
    return CabinetGetEventInfo.EndCabinetGetEventInfo(builder);
  }

  public static void StartCabinetGetEventInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddEventID(FlatBufferBuilder builder, ushort EventID) { builder.AddUshort(0, EventID, 0); }
  public static Offset<CabinetGetEventInfo> EndCabinetGetEventInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CabinetGetEventInfo>(o);
  }
};

}
