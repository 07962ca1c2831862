/*
 * Reads and writes the reply table to CabinetGetInfo. It holds a RetCode, a ulong AvailableTime, a
 * ushort Status, a vector of CabinetEventInfo tables and a uint vector. Each CabinetEventInfo must
 * be ended before CreateCabinetEventVector collects their offsets, and both vectors must be
 * finished before StartCabinetGetInfoReply. Readers index both vectors with their Length
 * properties, and each event is returned as a view over the same ByteBuffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1BA0 to CabinetGetInfo.
public struct CabinetGetInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CabinetGetInfoReply GetRootAsCabinetGetInfoReply(ByteBuffer _bb) { return GetRootAsCabinetGetInfoReply(_bb, new CabinetGetInfoReply()); }
  public static CabinetGetInfoReply GetRootAsCabinetGetInfoReply(ByteBuffer _bb, CabinetGetInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CabinetGetInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong AvailableTime { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// Element j is a 4-byte offset at the vector start + j × 4. __indirect follows that offset to
  /// the event table. The result is null only when the whole vector is absent; j must be kept below
  /// CabinetEventLength.
  /// </summary>
  public CabinetEventInfo? CabinetEvent(int j) { int o = __p.__offset(8); return o != 0 ? (CabinetEventInfo?)(new CabinetEventInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int CabinetEventLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ushort Status { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// The uint elements are stored inline. For example, element 2 is read 8 bytes past the vector
  /// start, and an absent vector yields 0.
  /// </summary>
  public uint AvailableHeros(int j) { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int AvailableHerosLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<CabinetGetInfoReply> CreateCabinetGetInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong AvailableTime = 0,
      VectorOffset CabinetEventOffset = default(VectorOffset),
      ushort Status = 0,
      VectorOffset AvailableHerosOffset = default(VectorOffset)) {
    // The ulong is added first, then the three 4-byte fields, then the ushort Status, which keeps
    // padding low. Readers go through the vtable, so the order is not visible in the values read.
    builder.StartObject(5);
    CabinetGetInfoReply.AddAvailableTime(builder, AvailableTime);
    CabinetGetInfoReply.AddAvailableHeros(builder, AvailableHerosOffset);
    CabinetGetInfoReply.AddCabinetEvent(builder, CabinetEventOffset);
    CabinetGetInfoReply.AddRetCode(builder, RetCode);
    CabinetGetInfoReply.AddStatus(builder, Status);
    return CabinetGetInfoReply.EndCabinetGetInfoReply(builder);
  }

  public static void StartCabinetGetInfoReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddAvailableTime(FlatBufferBuilder builder, ulong AvailableTime) { builder.AddUlong(1, AvailableTime, 0); }
  public static void AddCabinetEvent(FlatBufferBuilder builder, VectorOffset CabinetEventOffset) { builder.AddOffset(2, CabinetEventOffset.Value, 0); }
  /// <summary>
  /// The table offsets are added in reverse so that data[0] is read back as CabinetEvent(0). Every
  /// offset must come from an EndCabinetEventInfo call on this same builder.
  /// </summary>
  public static VectorOffset CreateCabinetEventVector(FlatBufferBuilder builder, Offset<CabinetEventInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartCabinetEventVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddStatus(FlatBufferBuilder builder, ushort Status) { builder.AddUshort(3, Status, 0); }
  public static void AddAvailableHeros(FlatBufferBuilder builder, VectorOffset AvailableHerosOffset) { builder.AddOffset(4, AvailableHerosOffset.Value, 0); }
  public static VectorOffset CreateAvailableHerosVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  public static void StartAvailableHerosVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<CabinetGetInfoReply> EndCabinetGetInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CabinetGetInfoReply>(o);
  }
};

}
