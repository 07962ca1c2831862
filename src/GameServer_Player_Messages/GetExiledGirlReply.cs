/*
 * Wraps a reply table with a uint RetCode, a ushort AddCost and a vector of ExiledGirlInfo tables
 * in ExileList. Each ExiledGirlInfo, and then the vector, is built before StartGetExiledGirlReply.
 * CreateGetExiledGirlReply takes the finished vector offset and writes all three slots.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1332 to GetExiledGirl.
public struct GetExiledGirlReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetExiledGirlReply GetRootAsGetExiledGirlReply(ByteBuffer _bb) { return GetRootAsGetExiledGirlReply(_bb, new GetExiledGirlReply()); }
  public static GetExiledGirlReply GetRootAsGetExiledGirlReply(ByteBuffer _bb, GetExiledGirlReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetExiledGirlReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort AddCost { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Slot 2 is vtable offset 8, and element j is a 4-byte relative offset at the vector start plus
  /// 4*j, followed with __indirect. This returns null only when the vector is absent, and j must
  /// stay below ExileListLength.
  /// </summary>
  public ExiledGirlInfo? ExileList(int j) { int o = __p.__offset(8); return o != 0 ? (ExiledGirlInfo?)(new ExiledGirlInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ExileListLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetExiledGirlReply> CreateGetExiledGirlReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort AddCost = 0,
      VectorOffset ExileListOffset = default(VectorOffset)) {
    builder.StartObject(3);
    // The two 4-byte fields come first and the 2-byte AddCost last to keep padding down.
    GetExiledGirlReply.AddExileList(builder, ExileListOffset);
    GetExiledGirlReply.AddRetCode(builder, RetCode);
    GetExiledGirlReply.AddAddCost(builder, AddCost);
    return GetExiledGirlReply.EndGetExiledGirlReply(builder);
  }

  public static void StartGetExiledGirlReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddAddCost(FlatBufferBuilder builder, ushort AddCost) { builder.AddUshort(1, AddCost, 0); }
  /// <summary>
  /// A default VectorOffset has value 0, which matches the default, so the slot is left out and
  /// readers see an ExileListLength of 0.
  /// </summary>
  public static void AddExileList(FlatBufferBuilder builder, VectorOffset ExileListOffset) { builder.AddOffset(2, ExileListOffset.Value, 0); }
  public static VectorOffset CreateExileListVector(FlatBufferBuilder builder, Offset<ExiledGirlInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartExileListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GetExiledGirlReply> EndGetExiledGirlReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetExiledGirlReply>(o);
  }
};

}
