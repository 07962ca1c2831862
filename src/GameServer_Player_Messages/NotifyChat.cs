/*
 * Carries a chat channel number and an optional nested ChatInfo table as a FlatBuffers message.
 * The ChatInfo offset must exist before StartObject, because the builder cannot begin a second
 * table while one is open.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct NotifyChat : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static NotifyChat GetRootAsNotifyChat(ByteBuffer _bb) { return GetRootAsNotifyChat(_bb, new NotifyChat()); }
  public static NotifyChat GetRootAsNotifyChat(ByteBuffer _bb, NotifyChat obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public NotifyChat __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Field id 0 maps to vtable slot 4 and id 1 to slot 6 (4 + 2 × id); a missing Channel reads as
  /// 0.
  /// </summary>
  public ushort Channel { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ChatInfo? Chat { get { int o = __p.__offset(6); return o != 0 ? (ChatInfo?)(new ChatInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<NotifyChat> CreateNotifyChat(FlatBufferBuilder builder,
      ushort Channel = 0,
      Offset<ChatInfo> ChatOffset = default(Offset<ChatInfo>)) {
    builder.StartObject(2);
    // The 4-byte offset field is added before the 2-byte channel, so the larger value is placed
    // first and less alignment padding is needed.
    NotifyChat.AddChat(builder, ChatOffset);
    NotifyChat.AddChannel(builder, Channel);
    return NotifyChat.EndNotifyChat(builder);
  }

  public static void StartNotifyChat(FlatBufferBuilder builder) { builder.StartObject(2); }
  /// <summary>
  /// A Channel equal to the default 0 is not written unless the builder forces defaults, and it
  /// still reads back as 0 through the vtable check.
  /// </summary>
  public static void AddChannel(FlatBufferBuilder builder, ushort Channel) { builder.AddUshort(0, Channel, 0); }
  public static void AddChat(FlatBufferBuilder builder, Offset<ChatInfo> ChatOffset) { builder.AddOffset(1, ChatOffset.Value, 0); }
  public static Offset<NotifyChat> EndNotifyChat(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<NotifyChat>(o);
  }
}


}
