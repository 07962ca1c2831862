/*
 * Carries one vector of ushort status values in a FlatBuffers table. Readers call StatusLength and
 * Status(j) after GetRootAsVIPAwardGetInfoReply. Builders make the vector with CreateStatusVector,
 * or with StartStatusVector, pushes and EndVector, before starting the table.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1C21 to VIPAwardGetInfo.
public struct VIPAwardGetInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static VIPAwardGetInfoReply GetRootAsVIPAwardGetInfoReply(ByteBuffer _bb) { return GetRootAsVIPAwardGetInfoReply(_bb, new VIPAwardGetInfoReply()); }
  public static VIPAwardGetInfoReply GetRootAsVIPAwardGetInfoReply(ByteBuffer _bb, VIPAwardGetInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public VIPAwardGetInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Values sit inline two bytes apart, so element 3 is read at vector start + 6. An absent vector
  /// returns 0 for any j, and j itself is not bounds-checked.
  /// </summary>
  public ushort Status(int j) { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(__p.__vector(o) + j * 2) : (ushort)0; }
  public int StatusLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<VIPAwardGetInfoReply> CreateVIPAwardGetInfoReply(FlatBufferBuilder builder,
      VectorOffset StatusOffset = default(VectorOffset)) {
    builder.StartObject(1);
    VIPAwardGetInfoReply.AddStatus(builder, StatusOffset);
    return VIPAwardGetInfoReply.EndVIPAwardGetInfoReply(builder);
  }

  public static void StartVIPAwardGetInfoReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddStatus(FlatBufferBuilder builder, VectorOffset StatusOffset) { builder.AddOffset(0, StatusOffset.Value, 0); }
  /// <summary>
  /// Elements go in reverse because the builder fills from the end. For {5, 7} it pushes 7 then 5,
  /// and the reader sees 5 at index 0.
  /// </summary>
  public static VectorOffset CreateStatusVector(FlatBufferBuilder builder, ushort[] data) { builder.StartVector(2, data.Length, 2); for (int i = data.Length - 1; i >= 0; i--) builder.AddUshort(data[i]); return builder.EndVector(); }
  public static void StartStatusVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(2, numElems, 2); }
  public static Offset<VIPAwardGetInfoReply> EndVIPAwardGetInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<VIPAwardGetInfoReply>(o);
  }
};

}
