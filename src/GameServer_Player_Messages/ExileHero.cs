/*
 * Wraps a FlatBuffers table with a ulong at field 0 and a uint at field 1. GetRootAsExileHero
 * positions a view whose ExileID and HeroID read from the buffer on each access; CreateExileHero
 * or the Start, Add and End calls write it.
 */
namespace GameServer_Player_Messages {
public struct ExileHero : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ExileHero GetRootAsExileHero(FlatBuffers.ByteBuffer _bb) { return GetRootAsExileHero(_bb, new ExileHero()); }
  public static ExileHero GetRootAsExileHero(FlatBuffers.ByteBuffer _bb, ExileHero obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ExileHero __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot 4 holds field 0; GetUlong reads 8 bytes there, and an absent field reads as 0.
  /// </summary>
  public ulong ExileID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint HeroID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static FlatBuffers.Offset<ExileHero> CreateExileHero(FlatBuffers.FlatBufferBuilder builder,
      ulong ExileID = 0,
      uint HeroID = 0) {
    builder.StartObject(2);
    // Adding the ulong before the uint is the widest-first order the builder packs with least
    // padding; a 0 for either is omitted.
    ExileHero.AddExileID(builder, ExileID);
    ExileHero.AddHeroID(builder, HeroID);
    return ExileHero.EndExileHero(builder);
  }

  public static void StartExileHero(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddExileID(FlatBuffers.FlatBufferBuilder builder, ulong ExileID) { builder.AddUlong(0, ExileID, 0); }
  public static void AddHeroID(FlatBuffers.FlatBufferBuilder builder, uint HeroID) { builder.AddUint(1, HeroID, 0); }
  public static FlatBuffers.Offset<ExileHero> EndExileHero(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<ExileHero>(o);
  }
};
};
