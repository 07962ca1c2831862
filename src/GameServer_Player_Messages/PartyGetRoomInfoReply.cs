/*
 * Holds the reply to the room-info request: a return code and an optional nested room table.
 * Readers get the root with GetRootAsPartyGetRoomInfoReply, then read RetCode and Party. Writers
 * must finish the PartyRoomDetailInfo first and pass its offset, because the builder cannot start
 * a second table while this one is open.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1BE1 to PartyGetRoomInfo.
public struct PartyGetRoomInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyGetRoomInfoReply GetRootAsPartyGetRoomInfoReply(ByteBuffer _bb) { return GetRootAsPartyGetRoomInfoReply(_bb, new PartyGetRoomInfoReply()); }
  public static PartyGetRoomInfoReply GetRootAsPartyGetRoomInfoReply(ByteBuffer _bb, PartyGetRoomInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyGetRoomInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Party returns null when slot 1 is absent, for example when the writer passed a default offset.
  /// Otherwise it follows the stored relative offset to the nested table, which lives in this same
  /// buffer.
  /// </summary>
  public PartyRoomDetailInfo? Party { get { int o = __p.__offset(6); return o != 0 ? (PartyRoomDetailInfo?)(new PartyRoomDetailInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<PartyGetRoomInfoReply> CreatePartyGetRoomInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<PartyRoomDetailInfo> PartyOffset = default(Offset<PartyRoomDetailInfo>)) {
    builder.StartObject(2);
    // The order of the Add calls does not affect what the getters read, since each value goes into
    // its own slot.
    PartyGetRoomInfoReply.AddParty(builder, PartyOffset);
    PartyGetRoomInfoReply.AddRetCode(builder, RetCode);
    return PartyGetRoomInfoReply.EndPartyGetRoomInfoReply(builder);
  }

  public static void StartPartyGetRoomInfoReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddParty(FlatBufferBuilder builder, Offset<PartyRoomDetailInfo> PartyOffset) { builder.AddOffset(1, PartyOffset.Value, 0); }
  public static Offset<PartyGetRoomInfoReply> EndPartyGetRoomInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyGetRoomInfoReply>(o);
  }
};

}
