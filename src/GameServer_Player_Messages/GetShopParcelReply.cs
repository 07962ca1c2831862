/*
 * Reads and writes a FlatBuffers table holding a return code and a vector of ShopParcelInfo
 * tables. Readers attach the struct with GetRootAsGetShopParcelReply or __assign, then query
 * RetCode, ParcelLength and Parcel(j). Writers build every ShopParcelInfo and the parcel vector
 * first, then call CreateGetShopParcelReply or Start, Add and End in turn. The builder cannot have
 * a nested object open while this table is being written.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1602 to GetShopParcel.
public struct GetShopParcelReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetShopParcelReply GetRootAsGetShopParcelReply(ByteBuffer _bb) { return GetRootAsGetShopParcelReply(_bb, new GetShopParcelReply()); }
  /// <summary>
  /// The four bytes at Position hold the root table's offset relative to Position. For example,
  /// with Position 0 and a stored value of 16, the table starts at byte 16.
  /// </summary>
  public static GetShopParcelReply GetRootAsGetShopParcelReply(ByteBuffer _bb, GetShopParcelReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetShopParcelReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Each vector slot is a 4-byte relative offset, so entry j sits j*4 bytes into the vector and
  /// __indirect follows it to the table. Keep j below ParcelLength.
  /// </summary>
  public ShopParcelInfo? Parcel(int j) { int o = __p.__offset(6); return o != 0 ? (ShopParcelInfo?)(new ShopParcelInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ParcelLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetShopParcelReply> CreateGetShopParcelReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset ParcelOffset = default(VectorOffset)) {
    builder.StartObject(2);
    GetShopParcelReply.AddParcel(builder, ParcelOffset);
    GetShopParcelReply.AddRetCode(builder, RetCode);
    return GetShopParcelReply.EndGetShopParcelReply(builder);
  }

  public static void StartGetShopParcelReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddParcel(FlatBufferBuilder builder, VectorOffset ParcelOffset) { builder.AddOffset(1, ParcelOffset.Value, 0); }
  /// <summary>
  /// The builder writes from the end of the buffer backwards, so offsets are added last to first.
  /// That way Parcel(0) reads data[0].
  /// </summary>
  public static VectorOffset CreateParcelVector(FlatBufferBuilder builder, Offset<ShopParcelInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartParcelVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GetShopParcelReply> EndGetShopParcelReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetShopParcelReply>(o);
  }
};

}
