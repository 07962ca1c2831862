/*
 * Reads and builds a request table holding a ushort Type and two uint ids, HeroID and PlayerID, in
 * slots 0, 1 and 2. The getters and the Add methods share those slot numbers, so reordering either
 * side alone would make a reader pick up the wrong field.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0808, sent by AG_TcpManager.SendArenaSpecialLaunch.
public struct ArenaSpecialLaunch : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaSpecialLaunch GetRootAsArenaSpecialLaunch(ByteBuffer _bb) { return GetRootAsArenaSpecialLaunch(_bb, new ArenaSpecialLaunch()); }
  public static ArenaSpecialLaunch GetRootAsArenaSpecialLaunch(ByteBuffer _bb, ArenaSpecialLaunch obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaSpecialLaunch __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Each getter maps its slot to a vtable offset of 4 + 2 × slot: Type (slot 0) at 4, HeroID (slot
  /// 1) at 6, and PlayerID (slot 2) at 8.
  /// </summary>
  public ushort Type { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint HeroID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint PlayerID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<ArenaSpecialLaunch> CreateArenaSpecialLaunch(FlatBufferBuilder builder,
      ushort Type = 0,
      uint HeroID = 0,
      uint PlayerID = 0) {
    // The two uint fields are added before the ushort so the larger values are written first,
    // which limits alignment padding. The slot numbers, not this order, decide where readers find
    // each value.
    builder.StartObject(3);
    ArenaSpecialLaunch.AddPlayerID(builder, PlayerID);
    ArenaSpecialLaunch.AddHeroID(builder, HeroID);
    ArenaSpecialLaunch.AddType(builder, Type);
    return ArenaSpecialLaunch.EndArenaSpecialLaunch(builder);
  }

  public static void StartArenaSpecialLaunch(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(0, Type, 0); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(1, HeroID, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(2, PlayerID, 0); }
  public static Offset<ArenaSpecialLaunch> EndArenaSpecialLaunch(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaSpecialLaunch>(o);
  }
};

}
