/*
 * Reads and builds the arena heros reply. Slot 0 holds a uint return code and slot 1 holds a
 * vector of plain uints, stored inline rather than as table offsets. Make the vector with
 * CreateHerosVector, or with StartHerosVector plus manual adds, before the reply's StartObject.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1807 to ArenaGetHeros.
public struct ArenaGetHerosReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaGetHerosReply GetRootAsArenaGetHerosReply(ByteBuffer _bb) { return GetRootAsArenaGetHerosReply(_bb, new ArenaGetHerosReply()); }
  public static ArenaGetHerosReply GetRootAsArenaGetHerosReply(ByteBuffer _bb, ArenaGetHerosReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaGetHerosReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Values sit inline at vector start + j*4, so no __indirect is needed. An absent vector gives 0
  /// for any j, which looks the same as a stored 0, so check HerosLength first.
  /// </summary>
  public uint Heros(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int HerosLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<ArenaGetHerosReply> CreateArenaGetHerosReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset HerosOffset = default(VectorOffset)) {
    builder.StartObject(2);
    ArenaGetHerosReply.AddHeros(builder, HerosOffset);
    ArenaGetHerosReply.AddRetCode(builder, RetCode);
    return ArenaGetHerosReply.EndArenaGetHerosReply(builder);
  }

  public static void StartArenaGetHerosReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddHeros(FlatBufferBuilder builder, VectorOffset HerosOffset) { builder.AddOffset(1, HerosOffset.Value, 0); }
  /// <summary>
  /// Elements are added last to first because the builder writes downward: {10,20,30} is added as
  /// 30,20,10, and Heros(0) reads 10. StartVector is given element size 4, the count and alignment
  /// 4.
  /// </summary>
  public static VectorOffset CreateHerosVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  public static void StartHerosVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<ArenaGetHerosReply> EndArenaGetHerosReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaGetHerosReply>(o);
  }
};

}
