/*
 * Reads and writes a reply table with a 32-bit RetCode and two 16-bit fields, Days and Status, in
 * slots 0 to 2. Getters return 0 for any field the sender left out. The builder also leaves out
 * fields whose value is 0, so a zero and an absent field read the same.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1A30 to GetSignin.
public struct GetSigninReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetSigninReply GetRootAsGetSigninReply(ByteBuffer _bb) { return GetRootAsGetSigninReply(_bb, new GetSigninReply()); }
  public static GetSigninReply GetRootAsGetSigninReply(ByteBuffer _bb, GetSigninReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetSigninReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Days is slot 1 at vtable offset 6, and Status is slot 2 at offset 8.
  /// </summary>
  public ushort Days { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Status { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetSigninReply> CreateGetSigninReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Days = 0,
      ushort Status = 0) {
    // RetCode goes in first as the widest field, then the two ushorts. Adding Status before Days
    // changes nothing, since each Add call names its own slot.
    builder.StartObject(3);
    GetSigninReply.AddRetCode(builder, RetCode);
    GetSigninReply.AddStatus(builder, Status);
    GetSigninReply.AddDays(builder, Days);
    return GetSigninReply.EndGetSigninReply(builder);
  }

  public static void StartGetSigninReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddDays(FlatBufferBuilder builder, ushort Days) { builder.AddUshort(1, Days, 0); }
  public static void AddStatus(FlatBufferBuilder builder, ushort Status) { builder.AddUshort(2, Status, 0); }
  public static Offset<GetSigninReply> EndGetSigninReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetSigninReply>(o);
  }
};

}
