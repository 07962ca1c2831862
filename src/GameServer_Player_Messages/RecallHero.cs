/*
 * Defines a two-field request table holding a 64-bit ExileID and a 32-bit HeroID. A view comes
 * from GetRootAsRecallHero, and each field is read through its vtable slot, with 0 for an omitted
 * field. Writers use CreateRecallHero, or StartRecallHero, the two Add methods and EndRecallHero
 * in that order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0317, sent by AG_TcpManager.SendRecallHero.
public struct RecallHero : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecallHero GetRootAsRecallHero(ByteBuffer _bb) { return GetRootAsRecallHero(_bb, new RecallHero()); }
  public static RecallHero GetRootAsRecallHero(ByteBuffer _bb, RecallHero obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecallHero __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong ExileID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint HeroID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<RecallHero> CreateRecallHero(FlatBufferBuilder builder,
      ulong ExileID = 0,
      uint HeroID = 0) {
    // The 8-byte ExileID is added ahead of the 4-byte HeroID to avoid padding. Under default
    // builder settings, a zero value in either field is not written at all.
    builder.StartObject(2);
    RecallHero.AddExileID(builder, ExileID);
    RecallHero.AddHeroID(builder, HeroID);
    return RecallHero.EndRecallHero(builder);
  }

  public static void StartRecallHero(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddExileID(FlatBufferBuilder builder, ulong ExileID) { builder.AddUlong(0, ExileID, 0); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(1, HeroID, 0); }
  public static Offset<RecallHero> EndRecallHero(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecallHero>(o);
  }
};

}
