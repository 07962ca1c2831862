/*
 * Carries two strings, Avatar in slot 0 and Nickname in slot 1, in a FlatBuffers table. A writer
 * creates both strings in the builder first and then calls CreateCreatePlayer, or
 * StartCreatePlayer, the Add methods and EndCreatePlayer. A reader opens the buffer with
 * GetRootAsCreatePlayer; a string that was not written reads as null, not as an empty string.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0301, sent by AG_TcpManager.SendCreatePlayer.
public struct CreatePlayer : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CreatePlayer GetRootAsCreatePlayer(ByteBuffer _bb) { return GetRootAsCreatePlayer(_bb, new CreatePlayer()); }
  public static CreatePlayer GetRootAsCreatePlayer(ByteBuffer _bb, CreatePlayer obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CreatePlayer __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public string Avatar { get { int o = __p.__offset(4); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public string Nickname { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  public static Offset<CreatePlayer> CreateCreatePlayer(FlatBufferBuilder builder,
      StringOffset AvatarOffset = default(StringOffset),
      StringOffset NicknameOffset = default(StringOffset)) {
    builder.StartObject(2);
    // Add order does not matter to readers because each offset lands in its own vtable slot, so
    // adding Nickname first still stores it in slot 1.
    CreatePlayer.AddNickname(builder, NicknameOffset);
    CreatePlayer.AddAvatar(builder, AvatarOffset);
    return CreatePlayer.EndCreatePlayer(builder);
  }

  public static void StartCreatePlayer(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddAvatar(FlatBufferBuilder builder, StringOffset AvatarOffset) { builder.AddOffset(0, AvatarOffset.Value, 0); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(1, NicknameOffset.Value, 0); }
  public static Offset<CreatePlayer> EndCreatePlayer(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CreatePlayer>(o);
  }
};

}
