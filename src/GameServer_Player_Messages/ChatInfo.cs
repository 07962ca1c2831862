/*
 * Describes one chat entry inside ChatGetHistoryReply: PlayerID, Title and VIP, the NickName and
 * ChatText strings, and a 64-bit ChatTime. Both strings must be created in the builder before
 * StartChatInfo or CreateChatInfo opens the table. Every finished ChatInfo offset must exist
 * before the reply's Chat vector is built.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from ChatGetHistoryReply.Chat.
public struct ChatInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChatInfo GetRootAsChatInfo(ByteBuffer _bb) { return GetRootAsChatInfo(_bb, new ChatInfo()); }
  public static ChatInfo GetRootAsChatInfo(ByteBuffer _bb, ChatInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChatInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Title { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort VIP { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Slot 3 at vtable offset 10 holds a reference to the string. An absent NickName reads as null,
  /// so callers must handle null before using it.
  /// </summary>
  public string NickName { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public string ChatText { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ulong ChatTime { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<ChatInfo> CreateChatInfo(FlatBufferBuilder builder,
      uint PlayerID = 0,
      ushort Title = 0,
      ushort VIP = 0,
      StringOffset NickNameOffset = default(StringOffset),
      StringOffset ChatTextOffset = default(StringOffset),
      ulong ChatTime = 0) {
    builder.StartObject(6);
    // Fields are added widest first: the 8-byte ChatTime, then the two 4-byte string offsets and
    // PlayerID, then the 2-byte VIP and Title, which reduces alignment padding.
    ChatInfo.AddChatTime(builder, ChatTime);
    ChatInfo.AddChatText(builder, ChatTextOffset);
    ChatInfo.AddNickName(builder, NickNameOffset);
    ChatInfo.AddPlayerID(builder, PlayerID);
    ChatInfo.AddVIP(builder, VIP);
    ChatInfo.AddTitle(builder, Title);
    return ChatInfo.EndChatInfo(builder);
  }

  public static void StartChatInfo(FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  /// <summary>
  /// Title and VIP are 16-bit values, each skipped when 0 because the default passed is 0.
  /// </summary>
  public static void AddTitle(FlatBufferBuilder builder, ushort Title) { builder.AddUshort(1, Title, 0); }
  public static void AddVIP(FlatBufferBuilder builder, ushort VIP) { builder.AddUshort(2, VIP, 0); }
  public static void AddNickName(FlatBufferBuilder builder, StringOffset NickNameOffset) { builder.AddOffset(3, NickNameOffset.Value, 0); }
  public static void AddChatText(FlatBufferBuilder builder, StringOffset ChatTextOffset) { builder.AddOffset(4, ChatTextOffset.Value, 0); }
  /// <summary>
  /// ChatTime is the only 8-byte field and occupies slot 5 at vtable offset 14.
  /// </summary>
  public static void AddChatTime(FlatBufferBuilder builder, ulong ChatTime) { builder.AddUlong(5, ChatTime, 0); }
  public static Offset<ChatInfo> EndChatInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChatInfo>(o);
  }
};

}
