/*
 * Reads and writes the PartyGetRecord reply: a return code and a vector of PartyRecordInfo tables.
 * The vector is built first, either with CreateRecordVector or with StartRecordVector,
 * reverse-order offset adds and EndVector. Its offset is then passed to CreatePartyGetRecordReply.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1BE5 to PartyGetRecord.
public struct PartyGetRecordReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyGetRecordReply GetRootAsPartyGetRecordReply(ByteBuffer _bb) { return GetRootAsPartyGetRecordReply(_bb, new PartyGetRecordReply()); }
  public static PartyGetRecordReply GetRootAsPartyGetRecordReply(ByteBuffer _bb, PartyGetRecordReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyGetRecordReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Resolves element j by reading the 4-byte offset at the vector start plus 4j and following it;
  /// j must stay within RecordLength.
  /// </summary>
  public PartyRecordInfo? Record(int j) { int o = __p.__offset(6); return o != 0 ? (PartyRecordInfo?)(new PartyRecordInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// Gives 0 for an empty vector or for a reply sent without one.
  /// </summary>
  public int RecordLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<PartyGetRecordReply> CreatePartyGetRecordReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset RecordOffset = default(VectorOffset)) {
    // Both fields are 4 bytes wide, so putting the vector offset first changes no alignment.
    builder.StartObject(2);
    PartyGetRecordReply.AddRecord(builder, RecordOffset);
    PartyGetRecordReply.AddRetCode(builder, RetCode);
    return PartyGetRecordReply.EndPartyGetRecordReply(builder);
  }

  public static void StartPartyGetRecordReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddRecord(FlatBufferBuilder builder, VectorOffset RecordOffset) { builder.AddOffset(1, RecordOffset.Value, 0); }
  /// <summary>
  /// The loop runs from the end so that data[0] comes first in the finished vector.
  /// </summary>
  public static VectorOffset CreateRecordVector(FlatBufferBuilder builder, Offset<PartyRecordInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartRecordVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<PartyGetRecordReply> EndPartyGetRecordReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyGetRecordReply>(o);
  }
};

}
