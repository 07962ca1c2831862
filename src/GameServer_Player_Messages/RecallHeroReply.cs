/*
 * Reads and writes a reply table holding a return code, a 64-bit Diamond amount, an ExileID and a
 * HeroID. Because every field is a scalar, CreateRecallHeroReply can build the whole table in one
 * call without preparing offsets first. Reading starts from GetRootAsRecallHeroReply, and each
 * property then consults the vtable on every access.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1317 to RecallHero.
public struct RecallHeroReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecallHeroReply GetRootAsRecallHeroReply(ByteBuffer _bb) { return GetRootAsRecallHeroReply(_bb, new RecallHeroReply()); }
  public static RecallHeroReply GetRootAsRecallHeroReply(ByteBuffer _bb, RecallHeroReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecallHeroReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable offsets 4, 6, 8 and 10 correspond to slots 0 to 3. Any field missing from the buffer
  /// reads as 0, which makes an omitted RetCode look the same as a written 0.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong Diamond { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong ExileID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint HeroID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<RecallHeroReply> CreateRecallHeroReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong Diamond = 0,
      ulong ExileID = 0,
      uint HeroID = 0) {
    // Adding the 8-byte fields before the 4-byte ones keeps each value on its natural alignment
    // without filler bytes.
    builder.StartObject(4);
    RecallHeroReply.AddExileID(builder, ExileID);
    RecallHeroReply.AddDiamond(builder, Diamond);
    RecallHeroReply.AddHeroID(builder, HeroID);
    RecallHeroReply.AddRetCode(builder, RetCode);
    return RecallHeroReply.EndRecallHeroReply(builder);
  }

  public static void StartRecallHeroReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddDiamond(FlatBufferBuilder builder, ulong Diamond) { builder.AddUlong(1, Diamond, 0); }
  public static void AddExileID(FlatBufferBuilder builder, ulong ExileID) { builder.AddUlong(2, ExileID, 0); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(3, HeroID, 0); }
  public static Offset<RecallHeroReply> EndRecallHeroReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecallHeroReply>(o);
  }
};

}
