/*
 * Reads and writes the PartyFindRoom reply: a return code, a 64-bit AvailableTime, a nickname
 * string, a player ID and two 16-bit seat counts. Accessors read from the wrapped buffer on each
 * call and give 0 or null for absent fields. The nickname string must be created before
 * CreatePartyFindRoomReply or StartPartyFindRoomReply is called.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1BE2 to PartyFindRoom.
public struct PartyFindRoomReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyFindRoomReply GetRootAsPartyFindRoomReply(ByteBuffer _bb) { return GetRootAsPartyFindRoomReply(_bb, new PartyFindRoomReply()); }
  public static PartyFindRoomReply GetRootAsPartyFindRoomReply(ByteBuffer _bb, PartyFindRoomReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyFindRoomReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 1, at vtable offset 6, holds an 8-byte value that the builder places first, so it lands
  /// on an 8-byte boundary.
  /// </summary>
  public ulong AvailableTime { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// Null when the sender passed a default StringOffset, because AddOffset skips an offset of 0.
  /// </summary>
  public string Nickname { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint PlayerID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Seats and MaxSeats are separate fields, and nothing here relates one to the other.
  /// </summary>
  public ushort Seats { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort MaxSeats { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<PartyFindRoomReply> CreatePartyFindRoomReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong AvailableTime = 0,
      StringOffset NicknameOffset = default(StringOffset),
      uint PlayerID = 0,
      ushort Seats = 0,
      ushort MaxSeats = 0) {
    // Fields go in by width: first the 8-byte AvailableTime, then the 4-byte ID, string offset and
    // return code, and last the two 2-byte seat counts. This keeps padding small without moving
    // any slot.
    builder.StartObject(6);
    PartyFindRoomReply.AddAvailableTime(builder, AvailableTime);
    PartyFindRoomReply.AddPlayerID(builder, PlayerID);
    PartyFindRoomReply.AddNickname(builder, NicknameOffset);
    PartyFindRoomReply.AddRetCode(builder, RetCode);
    PartyFindRoomReply.AddMaxSeats(builder, MaxSeats);
    PartyFindRoomReply.AddSeats(builder, Seats);
    return PartyFindRoomReply.EndPartyFindRoomReply(builder);
  }

  public static void StartPartyFindRoomReply(FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddAvailableTime(FlatBufferBuilder builder, ulong AvailableTime) { builder.AddUlong(1, AvailableTime, 0); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(2, NicknameOffset.Value, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(3, PlayerID, 0); }
  public static void AddSeats(FlatBufferBuilder builder, ushort Seats) { builder.AddUshort(4, Seats, 0); }
  public static void AddMaxSeats(FlatBufferBuilder builder, ushort MaxSeats) { builder.AddUshort(5, MaxSeats, 0); }
  public static Offset<PartyFindRoomReply> EndPartyFindRoomReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyFindRoomReply>(o);
  }
};

}
