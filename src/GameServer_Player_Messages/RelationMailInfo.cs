/*
 * Reads and writes one mail entry of a relation mail list as a FlatBuffers table. The struct keeps
 * a buffer and a table start, and each property looks its field up through the table's vtable. The
 * static methods append the same five fields to a FlatBufferBuilder. A writer calls
 * StartRelationMailInfo, then any Add methods, then EndRelationMailInfo, or calls
 * CreateRelationMailInfo to do all three. The Content string must be built before the table is
 * opened, because the builder does not allow nested construction.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from RelationGetMailListReply.Mail.
public struct RelationMailInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationMailInfo GetRootAsRelationMailInfo(ByteBuffer _bb) { return GetRootAsRelationMailInfo(_bb, new RelationMailInfo()); }
  /// <summary>
  /// The first four bytes at the buffer's Position are an offset to the root table, so adding
  /// Position gives the absolute table start that __assign stores in __p.
  /// </summary>
  public static RelationMailInfo GetRootAsRelationMailInfo(ByteBuffer _bb, RelationMailInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationMailInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// __offset(4) is vtable slot 0, since each slot is 2 bytes after a 4-byte header and slot n sits
  /// at 4 + 2n. A result of 0 means the field was never written, and the getter then returns the
  /// default 0.
  /// </summary>
  public ulong MailTime { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint PlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Processed { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong RelationMailID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// Content is null, not an empty string, when the field is absent.
  /// </summary>
  public string Content { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  public static Offset<RelationMailInfo> CreateRelationMailInfo(FlatBufferBuilder builder,
      ulong MailTime = 0,
      uint PlayerID = 0,
      ushort Processed = 0,
      ulong RelationMailID = 0,
      StringOffset ContentOffset = default(StringOffset)) {
    // Fields go in from widest to narrowest: the two ulongs, then the 4-byte string offset and
    // uint, then the ushort. This keeps alignment padding small, and the slot numbers, not this
    // order, decide where readers find each field.
    builder.StartObject(5);
    RelationMailInfo.AddRelationMailID(builder, RelationMailID);
    RelationMailInfo.AddMailTime(builder, MailTime);
    RelationMailInfo.AddContent(builder, ContentOffset);
    RelationMailInfo.AddPlayerID(builder, PlayerID);
    RelationMailInfo.AddProcessed(builder, Processed);
    return RelationMailInfo.EndRelationMailInfo(builder);
  }

  public static void StartRelationMailInfo(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddMailTime(FlatBufferBuilder builder, ulong MailTime) { builder.AddUlong(0, MailTime, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(1, PlayerID, 0); }
  public static void AddProcessed(FlatBufferBuilder builder, ushort Processed) { builder.AddUshort(2, Processed, 0); }
  public static void AddRelationMailID(FlatBufferBuilder builder, ulong RelationMailID) { builder.AddUlong(3, RelationMailID, 0); }
  /// <summary>
  /// A default StringOffset has Value 0, which equals the default passed here, so no Content field
  /// is written and readers get null.
  /// </summary>
  public static void AddContent(FlatBufferBuilder builder, StringOffset ContentOffset) { builder.AddOffset(4, ContentOffset.Value, 0); }
  public static Offset<RelationMailInfo> EndRelationMailInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationMailInfo>(o);
  }
};

}
