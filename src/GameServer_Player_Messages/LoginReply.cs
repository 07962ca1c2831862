/*
 * Reads and builds a login reply table whose only field is an unsigned 32-bit RetCode.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1201 to Login.
public struct LoginReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static LoginReply GetRootAsLoginReply(ByteBuffer _bb) { return GetRootAsLoginReply(_bb, new LoginReply()); }
  public static LoginReply GetRootAsLoginReply(ByteBuffer _bb, LoginReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public LoginReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot 0 sits at vtable offset 4. If a sender left RetCode at 0 the field is absent, and this
  /// getter returns 0 through its fallback branch.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<LoginReply> CreateLoginReply(FlatBufferBuilder builder,
      uint RetCode = 0) {
    builder.StartObject(1);
    LoginReply.AddRetCode(builder, RetCode);
    return LoginReply.EndLoginReply(builder);
  }

  /// <summary>
  /// StartLoginReply reserves one field slot, and AddRetCode and then EndLoginReply must follow on
  /// the same builder.
  /// </summary>
  public static void StartLoginReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static Offset<LoginReply> EndLoginReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<LoginReply>(o);
  }
};

}
