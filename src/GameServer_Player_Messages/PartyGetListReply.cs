/*
 * Reads and writes the PartyGetList reply. It holds a return code, a MyPartyRoom detail table, a
 * vector of PartyRoomBriefInfo tables, a 16-bit Staus, a 64-bit Score and a vector of 32-bit
 * AvailableHeros values. The table vector holds offsets that the accessor follows into the shared
 * buffer, while AvailableHeros stores its numbers inline. A writer builds the detail table and
 * both vectors before CreatePartyGetListReply, since that method only records their offsets.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1BE0 to PartyGetList.
public struct PartyGetListReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyGetListReply GetRootAsPartyGetListReply(ByteBuffer _bb) { return GetRootAsPartyGetListReply(_bb, new PartyGetListReply()); }
  public static PartyGetListReply GetRootAsPartyGetListReply(ByteBuffer _bb, PartyGetListReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyGetListReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Null when no MyPartyRoom table was written.
  /// </summary>
  public PartyRoomDetailInfo? MyPartyRoom { get { int o = __p.__offset(6); return o != 0 ? (PartyRoomDetailInfo?)(new PartyRoomDetailInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// Follows the 4-byte offset at index j; j must be below PartyRoomLength, which is not checked.
  /// </summary>
  public PartyRoomBriefInfo? PartyRoom(int j) { int o = __p.__offset(8); return o != 0 ? (PartyRoomBriefInfo?)(new PartyRoomBriefInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int PartyRoomLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ushort Staus { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong Score { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// Unlike the table vector, these elements are read directly as 4-byte uints with no __indirect,
  /// so index 3 reads bytes 12 to 15 after the vector start. An out-of-range j isn't checked, and a
  /// missing vector returns 0 for any j.
  /// </summary>
  public uint AvailableHeros(int j) { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int AvailableHerosLength { get { int o = __p.__offset(14); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<PartyGetListReply> CreatePartyGetListReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<PartyRoomDetailInfo> MyPartyRoomOffset = default(Offset<PartyRoomDetailInfo>),
      VectorOffset PartyRoomOffset = default(VectorOffset),
      ushort Staus = 0,
      ulong Score = 0,
      VectorOffset AvailableHerosOffset = default(VectorOffset)) {
    // Add order follows width: Score (8 bytes) first, then the four 4-byte values, and the 2-byte
    // Staus last; the slot indices in the Add calls keep readers unaffected.
    builder.StartObject(6);
    PartyGetListReply.AddScore(builder, Score);
    PartyGetListReply.AddAvailableHeros(builder, AvailableHerosOffset);
    PartyGetListReply.AddPartyRoom(builder, PartyRoomOffset);
    PartyGetListReply.AddMyPartyRoom(builder, MyPartyRoomOffset);
    PartyGetListReply.AddRetCode(builder, RetCode);
    PartyGetListReply.AddStaus(builder, Staus);
    return PartyGetListReply.EndPartyGetListReply(builder);
  }

  public static void StartPartyGetListReply(FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddMyPartyRoom(FlatBufferBuilder builder, Offset<PartyRoomDetailInfo> MyPartyRoomOffset) { builder.AddOffset(1, MyPartyRoomOffset.Value, 0); }
  public static void AddPartyRoom(FlatBufferBuilder builder, VectorOffset PartyRoomOffset) { builder.AddOffset(2, PartyRoomOffset.Value, 0); }
  /// <summary>
  /// Offsets are added from last to first so data[0] reads back as PartyRoom(0).
  /// </summary>
  public static VectorOffset CreatePartyRoomVector(FlatBufferBuilder builder, Offset<PartyRoomBriefInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartPartyRoomVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddStaus(FlatBufferBuilder builder, ushort Staus) { builder.AddUshort(3, Staus, 0); }
  public static void AddScore(FlatBufferBuilder builder, ulong Score) { builder.AddUlong(4, Score, 0); }
  public static void AddAvailableHeros(FlatBufferBuilder builder, VectorOffset AvailableHerosOffset) { builder.AddOffset(5, AvailableHerosOffset.Value, 0); }
  /// <summary>
  /// Uses the same reverse fill as the table vector, but AddUint stores the values themselves; {7,
  /// 9} is written as 9 then 7 and reads back with AvailableHeros(0) = 7.
  /// </summary>
  public static VectorOffset CreateAvailableHerosVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  /// <summary>
  /// After this call, callers push exactly numElems values with builder.AddUint in reverse order
  /// and then call builder.EndVector.
  /// </summary>
  public static void StartAvailableHerosVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<PartyGetListReply> EndPartyGetListReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyGetListReply>(o);
  }
};

}
