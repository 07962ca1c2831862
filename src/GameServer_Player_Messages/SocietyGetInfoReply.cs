/*
 * Carries the reply to a society information request as two uint fields, a return code and a
 * player ID. Writers build it in one call with CreateSocietyGetInfoReply or through the Start, Add
 * and End methods. Readers read each field from the vtable and get 0 for either one the sender
 * left at its default.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1BC0 to SocietyGetInfo.
public struct SocietyGetInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyGetInfoReply GetRootAsSocietyGetInfoReply(ByteBuffer _bb) { return GetRootAsSocietyGetInfoReply(_bb, new SocietyGetInfoReply()); }
  public static SocietyGetInfoReply GetRootAsSocietyGetInfoReply(ByteBuffer _bb, SocietyGetInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyGetInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// PlayerID lives in slot 1 at offset 6, after RetCode in slot 0.
  /// </summary>
  public uint PlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<SocietyGetInfoReply> CreateSocietyGetInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      uint PlayerID = 0) {
    builder.StartObject(2);
    // Writing PlayerID before RetCode does not change their slots, because the vtable maps each
    // slot to wherever the value landed.
    SocietyGetInfoReply.AddPlayerID(builder, PlayerID);
    SocietyGetInfoReply.AddRetCode(builder, RetCode);
    return SocietyGetInfoReply.EndSocietyGetInfoReply(builder);
  }

  public static void StartSocietyGetInfoReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(1, PlayerID, 0); }
  public static Offset<SocietyGetInfoReply> EndSocietyGetInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyGetInfoReply>(o);
  }
};

}
