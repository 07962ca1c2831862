/*
 * Reads and writes the area list reply, a table whose one field is a vector of offsets to AreaInfo
 * tables. Readers loop j from 0 to AreasLength - 1 and call Areas(j); writers build each AreaInfo
 * first, collect their offsets into a vector, then put the vector into this table.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1010 to GetAreas.
public struct GetAreasReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetAreasReply GetRootAsGetAreasReply(ByteBuffer _bb) { return GetRootAsGetAreasReply(_bb, new GetAreasReply()); }
  public static GetAreasReply GetRootAsGetAreasReply(ByteBuffer _bb, GetAreasReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetAreasReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Entries are 4-byte relative offsets, so entry j sits at j * 4 past the vector start and
  /// __indirect follows it to the table; j is not checked against AreasLength, and a missing vector
  /// gives null.
  /// </summary>
  public AreaInfo? Areas(int j) { int o = __p.__offset(4); return o != 0 ? (AreaInfo?)(new AreaInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int AreasLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetAreasReply> CreateGetAreasReply(FlatBufferBuilder builder,
      VectorOffset AreasOffset = default(VectorOffset)) {
    builder.StartObject(1);
    GetAreasReply.AddAreas(builder, AreasOffset);
    return GetAreasReply.EndGetAreasReply(builder);
  }

  public static void StartGetAreasReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddAreas(FlatBufferBuilder builder, VectorOffset AreasOffset) { builder.AddOffset(0, AreasOffset.Value, 0); }
  /// <summary>
  /// Offsets go in from last to first because the builder fills the buffer backwards, which leaves
  /// data[0] at index 0.
  /// </summary>
  public static VectorOffset CreateAreasVector(FlatBufferBuilder builder, Offset<AreaInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartAreasVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GetAreasReply> EndGetAreasReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetAreasReply>(o);
  }
};

}
