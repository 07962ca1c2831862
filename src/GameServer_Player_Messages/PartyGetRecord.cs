/*
 * Builds and reads the PartyGetRecord request, which carries a single 16-bit Reserved field.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0BE5, sent by AG_TcpManager.SendPartyGetRecord.
public struct PartyGetRecord : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyGetRecord GetRootAsPartyGetRecord(ByteBuffer _bb) { return GetRootAsPartyGetRecord(_bb, new PartyGetRecord()); }
  public static PartyGetRecord GetRootAsPartyGetRecord(ByteBuffer _bb, PartyGetRecord obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyGetRecord __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Reads 0 whether Reserved was sent as 0 or left out.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<PartyGetRecord> CreatePartyGetRecord(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    // StartObject(1) opens a table with one slot, and EndPartyGetRecord must follow the Add call
    // before any other object or vector is started on this builder.
    builder.StartObject(1);
    PartyGetRecord.AddReserved(builder, Reserved);
    return PartyGetRecord.EndPartyGetRecord(builder);
  }

  public static void StartPartyGetRecord(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<PartyGetRecord> EndPartyGetRecord(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyGetRecord>(o);
  }
};

}
