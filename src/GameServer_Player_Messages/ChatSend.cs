/*
 * Reads and writes a two-field FlatBuffers table: a ushort channel in vtable slot 0 and a chat
 * string in slot 1. Readers call GetRootAsChatSend on a received buffer and then read the
 * properties, which return 0 or null for fields that were not written. Writers must create the
 * string in the builder before calling CreateChatSend or StartChatSend, because FlatBuffers cannot
 * build a string while a table is open.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x03B1, sent by AG_TcpManager.SendChatSend.
public struct ChatSend : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChatSend GetRootAsChatSend(ByteBuffer _bb) { return GetRootAsChatSend(_bb, new ChatSend()); }
  /// <summary>
  /// The int at the buffer's Position is the root table's offset relative to Position; e.g.
  /// Position 0 holding 12 puts the table at byte 12.
  /// </summary>
  public static ChatSend GetRootAsChatSend(ByteBuffer _bb, ChatSend obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChatSend __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Channel { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public string ChatText { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  public static Offset<ChatSend> CreateChatSend(FlatBufferBuilder builder,
      ushort Channel = 0,
      StringOffset ChatTextOffset = default(StringOffset)) {
    builder.StartObject(2);
    ChatSend.AddChatText(builder, ChatTextOffset);
    ChatSend.AddChannel(builder, Channel);
    return ChatSend.EndChatSend(builder);
  }

  public static void StartChatSend(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddChannel(FlatBufferBuilder builder, ushort Channel) { builder.AddUshort(0, Channel, 0); }
  public static void AddChatText(FlatBufferBuilder builder, StringOffset ChatTextOffset) { builder.AddOffset(1, ChatTextOffset.Value, 0); }
  public static Offset<ChatSend> EndChatSend(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChatSend>(o);
  }
};

}
