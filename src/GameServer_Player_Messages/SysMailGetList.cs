/*
 * Wraps a request table with a single 16-bit field, Reserved, in slot 0. Because 0 is the default,
 * a zero value leaves the vtable with no entry for it, and the table reads Reserved back as 0
 * either way.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x03A0, sent by AG_TcpManager.SendSysMailGetList.
public struct SysMailGetList : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SysMailGetList GetRootAsSysMailGetList(ByteBuffer _bb) { return GetRootAsSysMailGetList(_bb, new SysMailGetList()); }
  public static SysMailGetList GetRootAsSysMailGetList(ByteBuffer _bb, SysMailGetList obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SysMailGetList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<SysMailGetList> CreateSysMailGetList(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    // Even when no field is stored, EndObject still writes a vtable and a table, so the request
    // has a valid root.
    builder.StartObject(1);
    SysMailGetList.AddReserved(builder, Reserved);
    return SysMailGetList.EndSysMailGetList(builder);
  }

  public static void StartSysMailGetList(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<SysMailGetList> EndSysMailGetList(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SysMailGetList>(o);
  }
};

}
