/*
 * Reads and writes the PartyCreateRoom reply: a return code, a vector of ItemInfo tables and an
 * optional PartyRoomDetailInfo table. The items and the party table are built before
 * CreatePartyCreateRoomReply, which only stores their offsets. Reading returns views into the same
 * buffer, with null for a missing party and an ItemLength of 0 for a missing item vector.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1BE3 to PartyCreateRoom.
public struct PartyCreateRoomReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyCreateRoomReply GetRootAsPartyCreateRoomReply(ByteBuffer _bb) { return GetRootAsPartyCreateRoomReply(_bb, new PartyCreateRoomReply()); }
  public static PartyCreateRoomReply GetRootAsPartyCreateRoomReply(ByteBuffer _bb, PartyCreateRoomReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyCreateRoomReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Item(j) steps 4 bytes per element from the vector start and follows the offset stored there; a
  /// j beyond ItemLength is not caught here.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ItemLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Party is slot 2, at vtable offset 8; HasValue is false when the reply carried no party table.
  /// </summary>
  public PartyRoomDetailInfo? Party { get { int o = __p.__offset(8); return o != 0 ? (PartyRoomDetailInfo?)(new PartyRoomDetailInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<PartyCreateRoomReply> CreatePartyCreateRoomReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset ItemOffset = default(VectorOffset),
      Offset<PartyRoomDetailInfo> PartyOffset = default(Offset<PartyRoomDetailInfo>)) {
    // The offsets and the return code are all 4 bytes, so this order adds no padding. PartyOffset
    // and ItemOffset must be finished objects, because once StartObject has been called no new
    // object can begin until End.
    builder.StartObject(3);
    PartyCreateRoomReply.AddParty(builder, PartyOffset);
    PartyCreateRoomReply.AddItem(builder, ItemOffset);
    PartyCreateRoomReply.AddRetCode(builder, RetCode);
    return PartyCreateRoomReply.EndPartyCreateRoomReply(builder);
  }

  public static void StartPartyCreateRoomReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(1, ItemOffset.Value, 0); }
  /// <summary>
  /// Writes data in reverse so data[0] becomes Item(0); an empty array yields a zero-length vector,
  /// which readers see as ItemLength 0.
  /// </summary>
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddParty(FlatBufferBuilder builder, Offset<PartyRoomDetailInfo> PartyOffset) { builder.AddOffset(2, PartyOffset.Value, 0); }
  public static Offset<PartyCreateRoomReply> EndPartyCreateRoomReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyCreateRoomReply>(o);
  }
};

}
