/*
 * Represents the reply to a girl skin change: RetCode, GirlID and SkinID, each a 4-byte scalar in
 * its own slot. It is read with GetRootAsChangeGirlSkinReply, which positions the struct at the
 * root table. It is built with CreateChangeGirlSkinReply or the Start/Add/End sequence.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1336 to ChangeGirlSkin.
public struct ChangeGirlSkinReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChangeGirlSkinReply GetRootAsChangeGirlSkinReply(ByteBuffer _bb) { return GetRootAsChangeGirlSkinReply(_bb, new ChangeGirlSkinReply()); }
  public static ChangeGirlSkinReply GetRootAsChangeGirlSkinReply(ByteBuffer _bb, ChangeGirlSkinReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChangeGirlSkinReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint GirlID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// SkinID is stored and read as a signed 32-bit int, matching AddSkinID's AddInt, and a missing
  /// slot returns 0.
  /// </summary>
  public int SkinID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

  public static Offset<ChangeGirlSkinReply> CreateChangeGirlSkinReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      uint GirlID = 0,
      int SkinID = 0) {
    builder.StartObject(3);
    // Slots are filled in the order 2, 1, 0. Since every field is 4 bytes, the order affects
    // neither padding nor which getter sees which value.
    ChangeGirlSkinReply.AddSkinID(builder, SkinID);
    ChangeGirlSkinReply.AddGirlID(builder, GirlID);
    ChangeGirlSkinReply.AddRetCode(builder, RetCode);
    return ChangeGirlSkinReply.EndChangeGirlSkinReply(builder);
  }

  public static void StartChangeGirlSkinReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddGirlID(FlatBufferBuilder builder, uint GirlID) { builder.AddUint(1, GirlID, 0); }
  public static void AddSkinID(FlatBufferBuilder builder, int SkinID) { builder.AddInt(2, SkinID, 0); }
  public static Offset<ChangeGirlSkinReply> EndChangeGirlSkinReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChangeGirlSkinReply>(o);
  }
};

}
