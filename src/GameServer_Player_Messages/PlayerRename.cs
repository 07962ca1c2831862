/*
 * Reads and writes a one-field FlatBuffers table that holds a nickname string. A reader calls
 * GetRootAsPlayerRename on a received buffer and then reads Nickname. A writer first creates the
 * string in a FlatBufferBuilder, then calls CreatePlayerRename, or StartPlayerRename, AddNickname
 * and EndPlayerRename in that order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0308, sent by AG_TcpManager.SendPlayerRename.
public struct PlayerRename : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PlayerRename GetRootAsPlayerRename(ByteBuffer _bb) { return GetRootAsPlayerRename(_bb, new PlayerRename()); }
  /// <summary>
  /// The root table's position is a 32-bit offset stored at the buffer's current Position, added to
  /// that Position; for example, Position 0 holding 12 puts the table at byte 12.
  /// </summary>
  public static PlayerRename GetRootAsPlayerRename(ByteBuffer _bb, PlayerRename obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PlayerRename __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public string Nickname { get { int o = __p.__offset(4); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  public static Offset<PlayerRename> CreatePlayerRename(FlatBufferBuilder builder,
      StringOffset NicknameOffset = default(StringOffset)) {
    builder.StartObject(1);
    PlayerRename.AddNickname(builder, NicknameOffset);
    return PlayerRename.EndPlayerRename(builder);
  }

  public static void StartPlayerRename(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(0, NicknameOffset.Value, 0); }
  public static Offset<PlayerRename> EndPlayerRename(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PlayerRename>(o);
  }
};

}
