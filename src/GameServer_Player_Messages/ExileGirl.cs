/*
 * Wraps a FlatBuffers table with a ulong at field 0 and a uint at field 1. GetRootAsExileGirl
 * gives a view whose properties read those fields on each access; CreateExileGirl, or
 * StartExileGirl, AddExileID, AddGirlID and EndExileGirl, build it on one builder.
 */
namespace GameServer_Player_Messages {
public struct ExileGirl : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ExileGirl GetRootAsExileGirl(FlatBuffers.ByteBuffer _bb) { return GetRootAsExileGirl(_bb, new ExileGirl()); }
  public static ExileGirl GetRootAsExileGirl(FlatBuffers.ByteBuffer _bb, ExileGirl obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ExileGirl __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong ExileID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint GirlID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static FlatBuffers.Offset<ExileGirl> CreateExileGirl(FlatBuffers.FlatBufferBuilder builder,
      ulong ExileID = 0,
      uint GirlID = 0) {
    builder.StartObject(2);
    // The 8-byte ExileID goes in before the 4-byte GirlID to limit padding; either value left at 0
    // is not written and reads back as 0.
    ExileGirl.AddExileID(builder, ExileID);
    ExileGirl.AddGirlID(builder, GirlID);
    return ExileGirl.EndExileGirl(builder);
  }

  public static void StartExileGirl(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddExileID(FlatBuffers.FlatBufferBuilder builder, ulong ExileID) { builder.AddUlong(0, ExileID, 0); }
  public static void AddGirlID(FlatBuffers.FlatBufferBuilder builder, uint GirlID) { builder.AddUint(1, GirlID, 0); }
  public static FlatBuffers.Offset<ExileGirl> EndExileGirl(FlatBuffers.FlatBufferBuilder builder) {
    // Closes the table opened by StartObject(2), writing its vtable, and returns the table's
    // position as a typed offset.
    int o = builder.EndObject();
    return new FlatBuffers.Offset<ExileGirl>(o);
  }
};
};
