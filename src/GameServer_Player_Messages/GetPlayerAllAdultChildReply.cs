/*
 * Reply table pairing a uint RetCode in slot 0 with a vector of AdultChildInfo tables in slot 1.
 * Each AdultChildInfo is built first, and their offsets become a vector through
 * CreateChildrenVector or StartChildrenVector. That VectorOffset is handed to
 * CreateGetPlayerAllAdultChildReply. Decoding walks Children(j) for j from 0 to ChildrenLength -
 * 1.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1305 to GetPlayerAllAdultChild.
public struct GetPlayerAllAdultChildReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayerAllAdultChildReply GetRootAsGetPlayerAllAdultChildReply(ByteBuffer _bb) { return GetRootAsGetPlayerAllAdultChildReply(_bb, new GetPlayerAllAdultChildReply()); }
  public static GetPlayerAllAdultChildReply GetRootAsGetPlayerAllAdultChildReply(ByteBuffer _bb, GetPlayerAllAdultChildReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayerAllAdultChildReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 1 is at vtable offset 6. __vector skips the 4-byte length prefix to the first element,
  /// and element j is the 4-byte offset at j*4 past it.
  /// </summary>
  public AdultChildInfo? Children(int j) { int o = __p.__offset(6); return o != 0 ? (AdultChildInfo?)(new AdultChildInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// __vector_len reads the length prefix; an absent slot reports 0.
  /// </summary>
  public int ChildrenLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetPlayerAllAdultChildReply> CreateGetPlayerAllAdultChildReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset ChildrenOffset = default(VectorOffset)) {
    builder.StartObject(2);
    // The default VectorOffset writes offset 0, which equals the default and is skipped, so a
    // reply built without children decodes with ChildrenLength 0.
    GetPlayerAllAdultChildReply.AddChildren(builder, ChildrenOffset);
    GetPlayerAllAdultChildReply.AddRetCode(builder, RetCode);
    return GetPlayerAllAdultChildReply.EndGetPlayerAllAdultChildReply(builder);
  }

  public static void StartGetPlayerAllAdultChildReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddChildren(FlatBufferBuilder builder, VectorOffset ChildrenOffset) { builder.AddOffset(1, ChildrenOffset.Value, 0); }
  public static VectorOffset CreateChildrenVector(FlatBufferBuilder builder, Offset<AdultChildInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartChildrenVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GetPlayerAllAdultChildReply> EndGetPlayerAllAdultChildReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayerAllAdultChildReply>(o);
  }
};

}
