/*
 * Encodes a new-mail notification as a FlatBuffers table whose only field is a 16-bit value named
 * Reserved, read back through GetRootAsNotifyNewMail.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct NotifyNewMail : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static NotifyNewMail GetRootAsNotifyNewMail(ByteBuffer _bb) { return GetRootAsNotifyNewMail(_bb, new NotifyNewMail()); }
  public static NotifyNewMail GetRootAsNotifyNewMail(ByteBuffer _bb, NotifyNewMail obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public NotifyNewMail __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// The getter returns 0 when the field is absent from the vtable, which happens whenever 0 was
  /// added without forced defaults, so a missing field and a stored 0 look the same.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<NotifyNewMail> CreateNotifyNewMail(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    // The count 1 sizes the vtable for this single field; EndObject then writes the vtable and
    // returns the table's offset, which EndNotifyNewMail wraps.
    builder.StartObject(1);
    NotifyNewMail.AddReserved(builder, Reserved);
    return NotifyNewMail.EndNotifyNewMail(builder);
  }

  public static void StartNotifyNewMail(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<NotifyNewMail> EndNotifyNewMail(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<NotifyNewMail>(o);
  }
}


}
