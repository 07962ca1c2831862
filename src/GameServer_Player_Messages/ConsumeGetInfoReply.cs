/*
 * Carries a uint result code and a vector of uint values in a FlatBuffers table. Readers use
 * ConsumeLength to bound the index they pass to Consume. Writers build the vector first, with
 * CreateConsumeVector or with StartConsumeVector, adds and EndVector, and then pass its offset
 * into the table, since a vector cannot be built while the table is open.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1C03 to ConsumeGetInfo.
public struct ConsumeGetInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ConsumeGetInfoReply GetRootAsConsumeGetInfoReply(ByteBuffer _bb) { return GetRootAsConsumeGetInfoReply(_bb, new ConsumeGetInfoReply()); }
  public static ConsumeGetInfoReply GetRootAsConsumeGetInfoReply(ByteBuffer _bb, ConsumeGetInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ConsumeGetInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Each element is 4 bytes, so element j lies at the vector start plus j × 4; e.g. j = 2 reads
  /// bytes 8 to 11. An absent vector yields 0 for any j.
  /// </summary>
  public uint Consume(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int ConsumeLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<ConsumeGetInfoReply> CreateConsumeGetInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset ConsumeOffset = default(VectorOffset)) {
    builder.StartObject(2);
    ConsumeGetInfoReply.AddConsume(builder, ConsumeOffset);
    ConsumeGetInfoReply.AddRetCode(builder, RetCode);
    return ConsumeGetInfoReply.EndConsumeGetInfoReply(builder);
  }

  public static void StartConsumeGetInfoReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddConsume(FlatBufferBuilder builder, VectorOffset ConsumeOffset) { builder.AddOffset(1, ConsumeOffset.Value, 0); }
  /// <summary>
  /// Elements are added from last to first because the builder fills its buffer back to front. For
  /// {5, 6, 7} it adds 7, 6 and then 5, and Consume(0) later returns 5.
  /// </summary>
  public static VectorOffset CreateConsumeVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  public static void StartConsumeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<ConsumeGetInfoReply> EndConsumeGetInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ConsumeGetInfoReply>(o);
  }
};

}
