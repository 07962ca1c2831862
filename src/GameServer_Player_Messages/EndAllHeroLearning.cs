/*
 * Wraps a FlatBuffers table whose only field is a ushort at index 0. Reading uses
 * GetRootAsEndAllHeroLearning followed by Reserved; building uses CreateEndAllHeroLearning, or
 * StartEndAllHeroLearning, AddReserved and EndEndAllHeroLearning called in order on the same
 * builder.
 */
namespace GameServer_Player_Messages {
public struct EndAllHeroLearning : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static EndAllHeroLearning GetRootAsEndAllHeroLearning(FlatBuffers.ByteBuffer _bb) { return GetRootAsEndAllHeroLearning(_bb, new EndAllHeroLearning()); }
  public static EndAllHeroLearning GetRootAsEndAllHeroLearning(FlatBuffers.ByteBuffer _bb, EndAllHeroLearning obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  /// <summary>
  /// Struct copy semantics apply: __assign sets this value's position and buffer and returns a copy
  /// of it, which still reads from the same buffer.
  /// </summary>
  public EndAllHeroLearning __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static FlatBuffers.Offset<EndAllHeroLearning> CreateEndAllHeroLearning(FlatBuffers.FlatBufferBuilder builder,
      ushort Reserved = 0) {
    // StartObject(1) reserves one vtable slot, matching the single field index 0 used by
    // AddReserved.
    builder.StartObject(1);
    EndAllHeroLearning.AddReserved(builder, Reserved);
    return EndAllHeroLearning.EndEndAllHeroLearning(builder);
  }

  public static void StartEndAllHeroLearning(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBuffers.FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static FlatBuffers.Offset<EndAllHeroLearning> EndEndAllHeroLearning(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<EndAllHeroLearning>(o);
  }
};
};
