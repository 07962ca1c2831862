/*
 * Encodes a chat history request made of a 64-bit LastTime and a 16-bit Channel. The Create method
 * and the Start/Add/End methods write the same two-slot table into a FlatBufferBuilder.
 * GetRootAsChatGetHistory and the two getters read it back from a received buffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x03B0, sent by AG_TcpManager.SendChatGetHistory.
public struct ChatGetHistory : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChatGetHistory GetRootAsChatGetHistory(ByteBuffer _bb) { return GetRootAsChatGetHistory(_bb, new ChatGetHistory()); }
  public static ChatGetHistory GetRootAsChatGetHistory(ByteBuffer _bb, ChatGetHistory obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChatGetHistory __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// LastTime is an 8-byte value in slot 0. Leaving it at 0 omits the field, and readers then see
  /// 0.
  /// </summary>
  public ulong LastTime { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort Channel { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ChatGetHistory> CreateChatGetHistory(FlatBufferBuilder builder,
      ulong LastTime = 0,
      ushort Channel = 0) {
    builder.StartObject(2);
    // The 8-byte LastTime goes in before the 2-byte Channel, so the builder needs less alignment
    // padding.
    ChatGetHistory.AddLastTime(builder, LastTime);
    ChatGetHistory.AddChannel(builder, Channel);
    return ChatGetHistory.EndChatGetHistory(builder);
  }

  public static void StartChatGetHistory(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddLastTime(FlatBufferBuilder builder, ulong LastTime) { builder.AddUlong(0, LastTime, 0); }
  public static void AddChannel(FlatBufferBuilder builder, ushort Channel) { builder.AddUshort(1, Channel, 0); }
  public static Offset<ChatGetHistory> EndChatGetHistory(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChatGetHistory>(o);
  }
};

}
