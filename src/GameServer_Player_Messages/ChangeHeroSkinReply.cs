/*
 * Represents the reply to a hero skin change with three 4-byte unsigned fields: RetCode, HeroID
 * and SkinID. Each getter checks the vtable for its slot and reads from the shared ByteBuffer, so
 * the buffer must stay unchanged for as long as the struct is in use.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x131D to ChangeHeroSkin.
public struct ChangeHeroSkinReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChangeHeroSkinReply GetRootAsChangeHeroSkinReply(ByteBuffer _bb) { return GetRootAsChangeHeroSkinReply(_bb, new ChangeHeroSkinReply()); }
  public static ChangeHeroSkinReply GetRootAsChangeHeroSkinReply(ByteBuffer _bb, ChangeHeroSkinReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChangeHeroSkinReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// RetCode sits in slot 0 at vtable offset 4. An omitted RetCode and a RetCode of 0 look the same
  /// to readers.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint HeroID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint SkinID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<ChangeHeroSkinReply> CreateChangeHeroSkinReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      uint HeroID = 0,
      uint SkinID = 0) {
    builder.StartObject(3);
    // Slots are filled in the order 2, 1, 0. The first argument of each Add method fixes the
    // field's slot, so reordering these lines does not change what is decoded.
    ChangeHeroSkinReply.AddSkinID(builder, SkinID);
    ChangeHeroSkinReply.AddHeroID(builder, HeroID);
    ChangeHeroSkinReply.AddRetCode(builder, RetCode);
    return ChangeHeroSkinReply.EndChangeHeroSkinReply(builder);
  }

  public static void StartChangeHeroSkinReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(1, HeroID, 0); }
  public static void AddSkinID(FlatBufferBuilder builder, uint SkinID) { builder.AddUint(2, SkinID, 0); }
  public static Offset<ChangeHeroSkinReply> EndChangeHeroSkinReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChangeHeroSkinReply>(o);
  }
};

}
