/*
 * Reads and writes a table of three ushort fields: EventID, Participant and Sended. A single reply
 * can hold many of these tables, and each is reached from CabinetGetInfoReply by index. Writers
 * build each one with CreateCabinetEventInfo, or with Start, Add and End calls, before building
 * the vector that lists them.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from CabinetGetInfoReply.CabinetEvent.
public struct CabinetEventInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CabinetEventInfo GetRootAsCabinetEventInfo(ByteBuffer _bb) { return GetRootAsCabinetEventInfo(_bb, new CabinetEventInfo()); }
  public static CabinetEventInfo GetRootAsCabinetEventInfo(ByteBuffer _bb, CabinetEventInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CabinetEventInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort EventID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Participant { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Slot 8 is field index 2. As with the other two fields, a stored 0 is left out and reads back
  /// as 0.
  /// </summary>
  public ushort Sended { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<CabinetEventInfo> CreateCabinetEventInfo(FlatBufferBuilder builder,
      ushort EventID = 0,
      ushort Participant = 0,
      ushort Sended = 0) {
    // The fields are added in reverse index order. All three are ushorts, so the order changes
    // only their byte positions, never the values the getters return.
    builder.StartObject(3);
    CabinetEventInfo.AddSended(builder, Sended);
    CabinetEventInfo.AddParticipant(builder, Participant);
    CabinetEventInfo.AddEventID(builder, EventID);
    return CabinetEventInfo.EndCabinetEventInfo(builder);
  }

  public static void StartCabinetEventInfo(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddEventID(FlatBufferBuilder builder, ushort EventID) { builder.AddUshort(0, EventID, 0); }
  public static void AddParticipant(FlatBufferBuilder builder, ushort Participant) { builder.AddUshort(1, Participant, 0); }
  public static void AddSended(FlatBufferBuilder builder, ushort Sended) { builder.AddUshort(2, Sended, 0); }
  public static Offset<CabinetEventInfo> EndCabinetEventInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CabinetEventInfo>(o);
  }
};

}
