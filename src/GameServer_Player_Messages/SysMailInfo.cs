/*
 * Reads and writes a six-field FlatBuffers table for one system mail: a vector of
 * SysMailAttachInfo tables, a 16-bit Processed value, two 64-bit fields (Time and MailID), and two
 * strings (Subject and Content). Building needs a fixed order: the attachment tables, then their
 * vector via CreateAttachsVector, then the two strings. Only after that comes CreateSysMailInfo,
 * or Start, the Add calls and End, since the builder cannot create those objects while this table
 * is open.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from SysMailGetListReply.Mails.
public struct SysMailInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SysMailInfo GetRootAsSysMailInfo(ByteBuffer _bb) { return GetRootAsSysMailInfo(_bb, new SysMailInfo()); }
  public static SysMailInfo GetRootAsSysMailInfo(ByteBuffer _bb, SysMailInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SysMailInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Null means slot 0 is absent. Otherwise entry j's uoffset is followed to an attachment in the
  /// same buffer, with j required to stay below AttachsLength.
  /// </summary>
  public SysMailAttachInfo? Attachs(int j) { int o = __p.__offset(4); return o != 0 ? (SysMailAttachInfo?)(new SysMailAttachInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int AttachsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ushort Processed { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong Time { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong MailID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// __string reads the length prefix at the target and decodes the bytes as UTF-8. An absent slot
  /// returns null rather than an empty string.
  /// </summary>
  public string Subject { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public string Content { get { int o = __p.__offset(14); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  public static Offset<SysMailInfo> CreateSysMailInfo(FlatBufferBuilder builder,
      VectorOffset AttachsOffset = default(VectorOffset),
      ushort Processed = 0,
      ulong Time = 0,
      ulong MailID = 0,
      StringOffset SubjectOffset = default(StringOffset),
      StringOffset ContentOffset = default(StringOffset)) {
    // The 8-byte MailID and Time go first, then the three 4-byte offsets, then the 2-byte
    // Processed, which keeps padding small. The slot numbers alone decide where readers look.
    builder.StartObject(6);
    SysMailInfo.AddMailID(builder, MailID);
    SysMailInfo.AddTime(builder, Time);
    SysMailInfo.AddContent(builder, ContentOffset);
    SysMailInfo.AddSubject(builder, SubjectOffset);
    SysMailInfo.AddAttachs(builder, AttachsOffset);
    SysMailInfo.AddProcessed(builder, Processed);
    return SysMailInfo.EndSysMailInfo(builder);
  }

  public static void StartSysMailInfo(FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void AddAttachs(FlatBufferBuilder builder, VectorOffset AttachsOffset) { builder.AddOffset(0, AttachsOffset.Value, 0); }
  /// <summary>
  /// Pushes the offsets last to first so that Attachs(j) returns the table from data[j].
  /// </summary>
  public static VectorOffset CreateAttachsVector(FlatBufferBuilder builder, Offset<SysMailAttachInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartAttachsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddProcessed(FlatBufferBuilder builder, ushort Processed) { builder.AddUshort(1, Processed, 0); }
  public static void AddTime(FlatBufferBuilder builder, ulong Time) { builder.AddUlong(2, Time, 0); }
  public static void AddMailID(FlatBufferBuilder builder, ulong MailID) { builder.AddUlong(3, MailID, 0); }
  public static void AddSubject(FlatBufferBuilder builder, StringOffset SubjectOffset) { builder.AddOffset(4, SubjectOffset.Value, 0); }
  public static void AddContent(FlatBufferBuilder builder, StringOffset ContentOffset) { builder.AddOffset(5, ContentOffset.Value, 0); }
  public static Offset<SysMailInfo> EndSysMailInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SysMailInfo>(o);
  }
};

}
