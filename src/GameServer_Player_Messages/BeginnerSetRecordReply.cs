/*
 * Reads and writes the one-field table that answers BeginnerSetRecord, with the same ushort Record
 * layout. A reader calls GetRootAsBeginnerSetRecordReply on the received buffer and reads Record.
 * A writer builds the table through CreateBeginnerSetRecordReply, or through Start, AddRecord and
 * End on a single builder before finishing the buffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x13D0 to BeginnerSetRecord.
public struct BeginnerSetRecordReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BeginnerSetRecordReply GetRootAsBeginnerSetRecordReply(ByteBuffer _bb) { return GetRootAsBeginnerSetRecordReply(_bb, new BeginnerSetRecordReply()); }
  /// <summary>
  /// The buffer must begin at Position with a 32-bit offset to the root table. For example,
  /// Position 0 holding the int 8 places the table at byte 8, and field reads are relative to that
  /// point.
  /// </summary>
  public static BeginnerSetRecordReply GetRootAsBeginnerSetRecordReply(ByteBuffer _bb, BeginnerSetRecordReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public BeginnerSetRecordReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Record { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<BeginnerSetRecordReply> CreateBeginnerSetRecordReply(FlatBufferBuilder builder,
      ushort Record = 0) {
    builder.StartObject(1);
    BeginnerSetRecordReply.AddRecord(builder, Record);
    return BeginnerSetRecordReply.EndBeginnerSetRecordReply(builder);
  }

  public static void StartBeginnerSetRecordReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddRecord(FlatBufferBuilder builder, ushort Record) { builder.AddUshort(0, Record, 0); }
  public static Offset<BeginnerSetRecordReply> EndBeginnerSetRecordReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<BeginnerSetRecordReply>(o);
  }
};

}
