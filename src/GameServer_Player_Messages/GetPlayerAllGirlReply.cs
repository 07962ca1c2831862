/*
 * Reply table whose sole field is a vector of GirlInfo tables in slot 0; it has no return code.
 * Writers build each GirlInfo, collect their offsets with CreateGirlsVector, then call
 * CreateGetPlayerAllGirlReply. Readers loop Girls(j) below GirlsLength.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1303 to GetPlayerAllGirl.
public struct GetPlayerAllGirlReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayerAllGirlReply GetRootAsGetPlayerAllGirlReply(ByteBuffer _bb) { return GetRootAsGetPlayerAllGirlReply(_bb, new GetPlayerAllGirlReply()); }
  public static GetPlayerAllGirlReply GetRootAsGetPlayerAllGirlReply(ByteBuffer _bb, GetPlayerAllGirlReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayerAllGirlReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Because the vector is slot 0, it is found at vtable offset 4. A null result means the slot is
  /// absent, not that j is past the end, which is unchecked.
  /// </summary>
  public GirlInfo? Girls(int j) { int o = __p.__offset(4); return o != 0 ? (GirlInfo?)(new GirlInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int GirlsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetPlayerAllGirlReply> CreateGetPlayerAllGirlReply(FlatBufferBuilder builder,
      VectorOffset GirlsOffset = default(VectorOffset)) {
    builder.StartObject(1);
    GetPlayerAllGirlReply.AddGirls(builder, GirlsOffset);
    return GetPlayerAllGirlReply.EndGetPlayerAllGirlReply(builder);
  }

  public static void StartGetPlayerAllGirlReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddGirls(FlatBufferBuilder builder, VectorOffset GirlsOffset) { builder.AddOffset(0, GirlsOffset.Value, 0); }
  public static VectorOffset CreateGirlsVector(FlatBufferBuilder builder, Offset<GirlInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// Starts a vector of numElems 4-byte offsets aligned to 4. The caller then adds each offset,
  /// last first, and closes it with the builder's EndVector.
  /// </summary>
  public static void StartGirlsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GetPlayerAllGirlReply> EndGetPlayerAllGirlReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayerAllGirlReply>(o);
  }
};

}
