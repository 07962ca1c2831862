/*
 * Reads and writes the reply table to CabinetGetEventInfo. It holds a uint RetCode, an optional
 * nested CabinetEventChairmanInfo table, a ushort EventID and a vector of strings. A writer must
 * create every participant string, then the string vector, then the chairman table, all before
 * opening this table. Readers walk the participants with Participant(j) for j below
 * ParticipantLength.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1BA1 to CabinetGetEventInfo.
public struct CabinetGetEventInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CabinetGetEventInfoReply GetRootAsCabinetGetEventInfoReply(ByteBuffer _bb) { return GetRootAsCabinetGetEventInfoReply(_bb, new CabinetGetEventInfoReply()); }
  public static CabinetGetEventInfoReply GetRootAsCabinetGetEventInfoReply(ByteBuffer _bb, CabinetGetEventInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CabinetGetEventInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public CabinetEventChairmanInfo? Chairman { get { int o = __p.__offset(6); return o != 0 ? (CabinetEventChairmanInfo?)(new CabinetEventChairmanInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ushort EventID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Each vector entry is a 4-byte offset to a string, so element j sits at the vector start + j ×
  /// 4 and is decoded from there. An absent vector yields null for any j, and a ParticipantLength
  /// of 0.
  /// </summary>
  public string Participant(int j) { int o = __p.__offset(10); return o != 0 ? __p.__string(__p.__vector(o) + j * 4) : null; }
  public int ParticipantLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<CabinetGetEventInfoReply> CreateCabinetGetEventInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<CabinetEventChairmanInfo> ChairmanOffset = default(Offset<CabinetEventChairmanInfo>),
      ushort EventID = 0,
      VectorOffset ParticipantOffset = default(VectorOffset)) {
    // StartObject opens the table only after every offset it refers to already exists. If the
    // strings or the chairman table were built after this point, the builder would reject the
    // nested construction.
    builder.StartObject(4);
    CabinetGetEventInfoReply.AddParticipant(builder, ParticipantOffset);
    CabinetGetEventInfoReply.AddChairman(builder, ChairmanOffset);
    CabinetGetEventInfoReply.AddRetCode(builder, RetCode);
    CabinetGetEventInfoReply.AddEventID(builder, EventID);
    return CabinetGetEventInfoReply.EndCabinetGetEventInfoReply(builder);
  }

  public static void StartCabinetGetEventInfoReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddChairman(FlatBufferBuilder builder, Offset<CabinetEventChairmanInfo> ChairmanOffset) { builder.AddOffset(1, ChairmanOffset.Value, 0); }
  public static void AddEventID(FlatBufferBuilder builder, ushort EventID) { builder.AddUshort(2, EventID, 0); }
  public static void AddParticipant(FlatBufferBuilder builder, VectorOffset ParticipantOffset) { builder.AddOffset(3, ParticipantOffset.Value, 0); }
  /// <summary>
  /// The string offsets are added from the end backwards so that data[0] becomes element 0. For
  /// example, three StartOffsets produce a 4-byte count followed by three 4-byte offsets.
  /// </summary>
  public static VectorOffset CreateParticipantVector(FlatBufferBuilder builder, StringOffset[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartParticipantVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<CabinetGetEventInfoReply> EndCabinetGetEventInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CabinetGetEventInfoReply>(o);
  }
};

}
