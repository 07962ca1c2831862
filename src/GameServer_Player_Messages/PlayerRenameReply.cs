/*
 * Holds the answer to a rename: a result code, an optional ItemInfo table and the nickname string.
 * Readers call GetRootAsPlayerRenameReply and then the getters, which look up each field through
 * the table's vtable. Writers must finish the ItemInfo table and the nickname string in the
 * builder before StartObject, because a FlatBuffers table cannot be built while another object is
 * open.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1308 to PlayerRename.
public struct PlayerRenameReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PlayerRenameReply GetRootAsPlayerRenameReply(ByteBuffer _bb) { return GetRootAsPlayerRenameReply(_bb, new PlayerRenameReply()); }
  public static PlayerRenameReply GetRootAsPlayerRenameReply(ByteBuffer _bb, PlayerRenameReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PlayerRenameReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable slot offsets start at 4 and step by 2, so 4, 6 and 8 match field indexes 0, 1 and 2 in
  /// the Add methods; a zero offset means the field is absent, and 0 is returned.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Item follows a stored relative offset to a separate table and is null when the field is
  /// absent.
  /// </summary>
  public ItemInfo? Item { get { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public string Nickname { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  public static Offset<PlayerRenameReply> CreatePlayerRenameReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>),
      StringOffset NicknameOffset = default(StringOffset)) {
    builder.StartObject(3);
    PlayerRenameReply.AddNickname(builder, NicknameOffset);
    PlayerRenameReply.AddItem(builder, ItemOffset);
    PlayerRenameReply.AddRetCode(builder, RetCode);
    return PlayerRenameReply.EndPlayerRenameReply(builder);
  }

  public static void StartPlayerRenameReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(1, ItemOffset.Value, 0); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(2, NicknameOffset.Value, 0); }
  public static Offset<PlayerRenameReply> EndPlayerRenameReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PlayerRenameReply>(o);
  }
};

}
