/*
 * Wraps the reply table with a 32-bit RetCode in slot 0 and a vector of SysMailInfo tables in slot
 * 1. Writers first build each SysMailInfo, with its strings and attachment vector. They then
 * gather the offsets with CreateMailsVector and create this table. Readers loop over Mails(j) for
 * j below MailsLength.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x13A0 to SysMailGetList.
public struct SysMailGetListReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SysMailGetListReply GetRootAsSysMailGetListReply(ByteBuffer _bb) { return GetRootAsSysMailGetListReply(_bb, new SysMailGetListReply()); }
  public static SysMailGetListReply GetRootAsSysMailGetListReply(ByteBuffer _bb, SysMailGetListReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SysMailGetListReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Each 4-byte vector element is a uoffset that __indirect follows. The result shares this
  /// reply's ByteBuffer, so that buffer must stay unchanged while the mail is read.
  /// </summary>
  public SysMailInfo? Mails(int j) { int o = __p.__offset(6); return o != 0 ? (SysMailInfo?)(new SysMailInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int MailsLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<SysMailGetListReply> CreateSysMailGetListReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset MailsOffset = default(VectorOffset)) {
    builder.StartObject(2);
    SysMailGetListReply.AddMails(builder, MailsOffset);
    SysMailGetListReply.AddRetCode(builder, RetCode);
    return SysMailGetListReply.EndSysMailGetListReply(builder);
  }

  public static void StartSysMailGetListReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddMails(FlatBufferBuilder builder, VectorOffset MailsOffset) { builder.AddOffset(1, MailsOffset.Value, 0); }
  /// <summary>
  /// Pushes in reverse so that Mails(0) yields data[0]. An empty array writes a zero-length vector,
  /// which MailsLength reports the same way as an absent one.
  /// </summary>
  public static VectorOffset CreateMailsVector(FlatBufferBuilder builder, Offset<SysMailInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartMailsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<SysMailGetListReply> EndSysMailGetListReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SysMailGetListReply>(o);
  }
};

}
