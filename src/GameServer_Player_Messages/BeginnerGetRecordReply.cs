/*
 * Reads and builds a reply holding a uint result code and a vector of ushort records. Unlike the
 * ItemInfo vectors in the other replies, this vector stores the 2-byte values inline, so
 * Records(j) reads a number directly instead of following an offset. Writers build the vector with
 * CreateRecordsVector or StartRecordsVector before opening the table.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x13D1 to BeginnerGetRecord.
public struct BeginnerGetRecordReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BeginnerGetRecordReply GetRootAsBeginnerGetRecordReply(ByteBuffer _bb) { return GetRootAsBeginnerGetRecordReply(_bb, new BeginnerGetRecordReply()); }
  public static BeginnerGetRecordReply GetRootAsBeginnerGetRecordReply(ByteBuffer _bb, BeginnerGetRecordReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public BeginnerGetRecordReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Entry j is read at the vector start plus j × 2; for j = 3 that is 6 bytes in. A missing vector
  /// makes every index read as 0, so callers bound j by RecordsLength.
  /// </summary>
  public ushort Records(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(__p.__vector(o) + j * 2) : (ushort)0; }
  public int RecordsLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<BeginnerGetRecordReply> CreateBeginnerGetRecordReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset RecordsOffset = default(VectorOffset)) {
    builder.StartObject(2);
    BeginnerGetRecordReply.AddRecords(builder, RecordsOffset);
    BeginnerGetRecordReply.AddRetCode(builder, RetCode);
    return BeginnerGetRecordReply.EndBeginnerGetRecordReply(builder);
  }

  public static void StartBeginnerGetRecordReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddRecords(FlatBufferBuilder builder, VectorOffset RecordsOffset) { builder.AddOffset(1, RecordsOffset.Value, 0); }
  /// <summary>
  /// Values are added last to first because the builder writes back to front, leaving data[0] as
  /// Records(0). An empty array still yields a vector of length 0.
  /// </summary>
  public static VectorOffset CreateRecordsVector(FlatBufferBuilder builder, ushort[] data) { builder.StartVector(2, data.Length, 2); for (int i = data.Length - 1; i >= 0; i--) builder.AddUshort(data[i]); return builder.EndVector(); }
  public static void StartRecordsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(2, numElems, 2); }
  public static Offset<BeginnerGetRecordReply> EndBeginnerGetRecordReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<BeginnerGetRecordReply>(o);
  }
};

}
