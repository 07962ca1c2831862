/*
 * Reads and writes a two-field FlatBuffers table holding a uint result code and a ulong mail id.
 * Readers wrap a ByteBuffer with GetRootAsSysMailProcessReply, and each property looks up its
 * vtable slot on every access, returning 0 when the slot is absent. Writers either call
 * CreateSysMailProcessReply or run Start, the Add calls and End on one FlatBufferBuilder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x13A1 to SysMailProcess.
public struct SysMailProcessReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SysMailProcessReply GetRootAsSysMailProcessReply(ByteBuffer _bb) { return GetRootAsSysMailProcessReply(_bb, new SysMailProcessReply()); }
  /// <summary>
  /// The first int at Position is the root table's offset relative to Position, so a buffer at
  /// Position 0 that starts with 12 puts the table at byte 12.
  /// </summary>
  public static SysMailProcessReply GetRootAsSysMailProcessReply(ByteBuffer _bb, SysMailProcessReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SysMailProcessReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong MailID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<SysMailProcessReply> CreateSysMailProcessReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong MailID = 0) {
    builder.StartObject(2);
    // The 8-byte MailID goes in before the 4-byte RetCode so the builder inserts less alignment
    // padding; readers look values up by slot number, not by the order of these calls.
    SysMailProcessReply.AddMailID(builder, MailID);
    SysMailProcessReply.AddRetCode(builder, RetCode);
    return SysMailProcessReply.EndSysMailProcessReply(builder);
  }

  public static void StartSysMailProcessReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddMailID(FlatBufferBuilder builder, ulong MailID) { builder.AddUlong(1, MailID, 0); }
  public static Offset<SysMailProcessReply> EndSysMailProcessReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SysMailProcessReply>(o);
  }
};

}
