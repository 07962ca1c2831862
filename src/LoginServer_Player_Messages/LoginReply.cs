/*
 * Reads and writes the login reply, a table with no fields, so its arrival alone is the whole
 * message. Its accessors only set the buffer position; nothing can be read beyond the ByteBuffer
 * itself.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1001 to Login.
public struct LoginReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static LoginReply GetRootAsLoginReply(ByteBuffer _bb) { return GetRootAsLoginReply(_bb, new LoginReply()); }
  public static LoginReply GetRootAsLoginReply(ByteBuffer _bb, LoginReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public LoginReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }


  public static Offset<LoginReply> CreateLoginReply(FlatBufferBuilder builder) {
    // StartObject(0) opens a table with zero vtable slots, which EndObject closes at once.
    builder.StartObject(0);
    return LoginReply.EndLoginReply(builder);
  }

  public static void StartLoginReply(FlatBufferBuilder builder) { builder.StartObject(0); }
  public static Offset<LoginReply> EndLoginReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<LoginReply>(o);
  }
};

}
