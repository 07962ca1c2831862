/*
 * Request table with a single ushort field named Reserved in slot 0, encoded and decoded with the
 * same Start/Add/End and GetRoot pattern as the other request types in this namespace.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0319, sent by AG_TcpManager.SendGetLearningHero.
public struct GetLearningHero : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetLearningHero GetRootAsGetLearningHero(ByteBuffer _bb) { return GetRootAsGetLearningHero(_bb, new GetLearningHero()); }
  public static GetLearningHero GetRootAsGetLearningHero(ByteBuffer _bb, GetLearningHero obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetLearningHero __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// CreateGetLearningHero's default argument passes 0, which the builder normally omits, so the
  /// decoded value is 0 either way.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetLearningHero> CreateGetLearningHero(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetLearningHero.AddReserved(builder, Reserved);
    return GetLearningHero.EndGetLearningHero(builder);
  }

  /// <summary>
  /// Call this, then AddReserved, then EndGetLearningHero; StartObject(1) reserves exactly one
  /// slot, so only slot index 0 belongs to this table.
  /// </summary>
  public static void StartGetLearningHero(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetLearningHero> EndGetLearningHero(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetLearningHero>(o);
  }
};

}
