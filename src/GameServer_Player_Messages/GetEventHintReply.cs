/*
 * Wraps a reply table with a uint RetCode and a vector of ushort Hints. The vector is written
 * first, either with CreateHintsVector or with StartHintsVector, AddUshort calls and EndVector.
 * Its offset is then stored in slot 1 after StartGetEventHintReply.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x13C0 to GetEventHint.
public struct GetEventHintReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetEventHintReply GetRootAsGetEventHintReply(ByteBuffer _bb) { return GetRootAsGetEventHintReply(_bb, new GetEventHintReply()); }
  public static GetEventHintReply GetRootAsGetEventHintReply(ByteBuffer _bb, GetEventHintReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetEventHintReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Hints are stored inline at 2 bytes each, so index j sits at the vector data start plus 2*j. j
  /// is not range-checked, and an absent vector returns 0.
  /// </summary>
  public ushort Hints(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(__p.__vector(o) + j * 2) : (ushort)0; }
  public int HintsLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetEventHintReply> CreateGetEventHintReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset HintsOffset = default(VectorOffset)) {
    builder.StartObject(2);
    // The vector offset and RetCode are both 4 bytes, so adding them in this order only sets their
    // byte positions.
    GetEventHintReply.AddHints(builder, HintsOffset);
    GetEventHintReply.AddRetCode(builder, RetCode);
    return GetEventHintReply.EndGetEventHintReply(builder);
  }

  public static void StartGetEventHintReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddHints(FlatBufferBuilder builder, VectorOffset HintsOffset) { builder.AddOffset(1, HintsOffset.Value, 0); }
  public static VectorOffset CreateHintsVector(FlatBufferBuilder builder, ushort[] data) { builder.StartVector(2, data.Length, 2); for (int i = data.Length - 1; i >= 0; i--) builder.AddUshort(data[i]); return builder.EndVector(); }
  /// <summary>
  /// After this call the caller adds numElems ushorts, last element first, and then calls EndVector
  /// on the builder.
  /// </summary>
  public static void StartHintsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(2, numElems, 2); }
  public static Offset<GetEventHintReply> EndGetEventHintReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetEventHintReply>(o);
  }
};

}
