/*
 * Builds and reads the sign-in bonus request, a FlatBuffers table whose only field is a ushort
 * named Reserved. CreateSigninBonus(builder) with its default 0 writes a table with no fields at
 * all. A reader still gets 0 for Reserved.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0A31, sent by AG_TcpManager.SendSigninBonus.
public struct SigninBonus : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SigninBonus GetRootAsSigninBonus(ByteBuffer _bb) { return GetRootAsSigninBonus(_bb, new SigninBonus()); }
  public static SigninBonus GetRootAsSigninBonus(ByteBuffer _bb, SigninBonus obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SigninBonus __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// When the field is omitted, __offset returns 0, so readers get 0 whether or not a sender wrote
  /// it.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<SigninBonus> CreateSigninBonus(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    SigninBonus.AddReserved(builder, Reserved);
    return SigninBonus.EndSigninBonus(builder);
  }

  public static void StartSigninBonus(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<SigninBonus> EndSigninBonus(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SigninBonus>(o);
  }
};

}
