/*
 * Wraps a request table that carries one 64-bit MailID in slot 0, read at vtable offset 4 and
 * defaulting to 0. The builder does not store a MailID of 0, so a reader cannot tell it apart from
 * a request that omitted the field.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x03A1, sent by AG_TcpManager.SendSysMailProcess.
public struct SysMailProcess : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SysMailProcess GetRootAsSysMailProcess(ByteBuffer _bb) { return GetRootAsSysMailProcess(_bb, new SysMailProcess()); }
  public static SysMailProcess GetRootAsSysMailProcess(ByteBuffer _bb, SysMailProcess obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SysMailProcess __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong MailID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<SysMailProcess> CreateSysMailProcess(FlatBufferBuilder builder,
      ulong MailID = 0) {
    // One slot is reserved. Because the table holds only a scalar, nothing needs to be built in
    // the builder before this call.
    builder.StartObject(1);
    SysMailProcess.AddMailID(builder, MailID);
    return SysMailProcess.EndSysMailProcess(builder);
  }

  public static void StartSysMailProcess(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddMailID(FlatBufferBuilder builder, ulong MailID) { builder.AddUlong(0, MailID, 0); }
  public static Offset<SysMailProcess> EndSysMailProcess(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SysMailProcess>(o);
  }
};

}
