/*
 * Holds the reply to a chat history request: RetCode, Channel and a vector of ChatInfo tables. A
 * sender first builds each ChatInfo and packs their offsets with CreateChatVector. Only then does
 * it open this table and add the resulting VectorOffset. A reader walks the entries with Chat(j)
 * for j below ChatLength.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x13B0 to ChatGetHistory.
public struct ChatGetHistoryReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChatGetHistoryReply GetRootAsChatGetHistoryReply(ByteBuffer _bb) { return GetRootAsChatGetHistoryReply(_bb, new ChatGetHistoryReply()); }
  public static ChatGetHistoryReply GetRootAsChatGetHistoryReply(ByteBuffer _bb, ChatGetHistoryReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChatGetHistoryReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Channel { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// __vector gives the start of the vector's elements, and each element is a 4-byte relative
  /// offset. Entry j is therefore at start + j * 4, and __indirect follows it to the ChatInfo
  /// table. j must lie between 0 and ChatLength - 1.
  /// </summary>
  public ChatInfo? Chat(int j) { int o = __p.__offset(8); return o != 0 ? (ChatInfo?)(new ChatInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// __vector_len reads the element count stored just before the vector data, and an absent vector
  /// gives 0.
  /// </summary>
  public int ChatLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<ChatGetHistoryReply> CreateChatGetHistoryReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Channel = 0,
      VectorOffset ChatOffset = default(VectorOffset)) {
    builder.StartObject(3);
    ChatGetHistoryReply.AddChat(builder, ChatOffset);
    ChatGetHistoryReply.AddRetCode(builder, RetCode);
    ChatGetHistoryReply.AddChannel(builder, Channel);
    return ChatGetHistoryReply.EndChatGetHistoryReply(builder);
  }

  public static void StartChatGetHistoryReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddChannel(FlatBufferBuilder builder, ushort Channel) { builder.AddUshort(1, Channel, 0); }
  public static void AddChat(FlatBufferBuilder builder, VectorOffset ChatOffset) { builder.AddOffset(2, ChatOffset.Value, 0); }
  /// <summary>
  /// The builder writes back to front, so offsets are added from the last element down. This keeps
  /// data[0] at index 0 when read.
  /// </summary>
  public static VectorOffset CreateChatVector(FlatBufferBuilder builder, Offset<ChatInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// After this call the caller must add each Offset&lt;ChatInfo&gt; itself in reverse order and
  /// close with builder.EndVector.
  /// </summary>
  public static void StartChatVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<ChatGetHistoryReply> EndChatGetHistoryReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChatGetHistoryReply>(o);
  }
};

}
