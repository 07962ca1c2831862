/*
 * Reply table with four fields in slots 0 to 3: uint RetCode, ushort AddCost, a vector of
 * BabyChildInfo tables and ushort SeatLimit. Slot numbers follow declaration order, not the order
 * Create adds them in, so SeatLimit is slot 3 even though it is added before AddCost. The
 * BabyChildInfo vector has to be finished before the table is opened, and readers pair Children(j)
 * with ChildrenLength.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1304 to GetPlayerAllBabyChild.
public struct GetPlayerAllBabyChildReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayerAllBabyChildReply GetRootAsGetPlayerAllBabyChildReply(ByteBuffer _bb) { return GetRootAsGetPlayerAllBabyChildReply(_bb, new GetPlayerAllBabyChildReply()); }
  public static GetPlayerAllBabyChildReply GetRootAsGetPlayerAllBabyChildReply(ByteBuffer _bb, GetPlayerAllBabyChildReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayerAllBabyChildReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort AddCost { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public BabyChildInfo? Children(int j) { int o = __p.__offset(8); return o != 0 ? (BabyChildInfo?)(new BabyChildInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ChildrenLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Slot 3 lives at vtable offset 10 (4 + 3*2). If a message's vtable is shorter than 12 bytes,
  /// __offset returns 0 and SeatLimit reads as 0.
  /// </summary>
  public ushort SeatLimit { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetPlayerAllBabyChildReply> CreateGetPlayerAllBabyChildReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort AddCost = 0,
      VectorOffset ChildrenOffset = default(VectorOffset),
      ushort SeatLimit = 0) {
    // The 4-byte fields (Children, RetCode) go in first, then the two ushorts, so the table packs
    // without gaps between the small fields.
    builder.StartObject(4);
    GetPlayerAllBabyChildReply.AddChildren(builder, ChildrenOffset);
    GetPlayerAllBabyChildReply.AddRetCode(builder, RetCode);
    GetPlayerAllBabyChildReply.AddSeatLimit(builder, SeatLimit);
    GetPlayerAllBabyChildReply.AddAddCost(builder, AddCost);
    return GetPlayerAllBabyChildReply.EndGetPlayerAllBabyChildReply(builder);
  }

  public static void StartGetPlayerAllBabyChildReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddAddCost(FlatBufferBuilder builder, ushort AddCost) { builder.AddUshort(1, AddCost, 0); }
  public static void AddChildren(FlatBufferBuilder builder, VectorOffset ChildrenOffset) { builder.AddOffset(2, ChildrenOffset.Value, 0); }
  /// <summary>
  /// Offsets are added from data[Length-1] down to data[0]; since the builder grows toward the
  /// buffer front, data[0] ends up first and Children(0) returns it.
  /// </summary>
  public static VectorOffset CreateChildrenVector(FlatBufferBuilder builder, Offset<BabyChildInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartChildrenVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddSeatLimit(FlatBufferBuilder builder, ushort SeatLimit) { builder.AddUshort(3, SeatLimit, 0); }
  public static Offset<GetPlayerAllBabyChildReply> EndGetPlayerAllBabyChildReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayerAllBabyChildReply>(o);
  }
};

}
