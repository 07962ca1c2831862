/*
 * Carries the full state of one room: owner details, seat counts, a total and a vector of guest
 * tables. Reading starts from a parent's Party field or from GetRootAsPartyRoomDetailInfo, then
 * walks Guests by index up to GuestsLength. Writing needs a fixed order: create the Avatar and
 * Nickname strings and every PartyGuestInfo, then build the Guests vector with CreateGuestsVector,
 * and only then call CreatePartyRoomDetailInfo or StartPartyRoomDetailInfo. Each child must be
 * finished first because the builder writes one object at a time.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from PartyCreateRoomReply.Party, PartyGetListReply.MyPartyRoom....
public struct PartyRoomDetailInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyRoomDetailInfo GetRootAsPartyRoomDetailInfo(ByteBuffer _bb) { return GetRootAsPartyRoomDetailInfo(_bb, new PartyRoomDetailInfo()); }
  public static PartyRoomDetailInfo GetRootAsPartyRoomDetailInfo(ByteBuffer _bb, PartyRoomDetailInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyRoomDetailInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong AvailableTime { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public string Avatar { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ushort Level { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public string Nickname { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint PlayerID { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Title { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Type { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Seats and MaxSeats are read separately, and neither is derived from GuestsLength; both counts
  /// come straight from whatever the writer stored.
  /// </summary>
  public ushort Seats { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort MaxSeats { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong TotalAttrib { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// Guests finds the vector's start, steps j * 4 bytes to the element's slot, and follows that
  /// relative offset to the guest table; for j = 2 the slot is 8 bytes in. Valid indices run from 0
  /// to GuestsLength - 1, and the call returns null only when the vector field is absent.
  /// </summary>
  public PartyGuestInfo? Guests(int j) { int o = __p.__offset(24); return o != 0 ? (PartyGuestInfo?)(new PartyGuestInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// GuestsLength is 0 both for an absent vector and for an empty one, so a loop bounded by it
  /// handles both cases.
  /// </summary>
  public int GuestsLength { get { int o = __p.__offset(24); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<PartyRoomDetailInfo> CreatePartyRoomDetailInfo(FlatBufferBuilder builder,
      ulong AvailableTime = 0,
      StringOffset AvatarOffset = default(StringOffset),
      ushort Level = 0,
      StringOffset NicknameOffset = default(StringOffset),
      uint PlayerID = 0,
      ushort Title = 0,
      ushort Type = 0,
      ushort Seats = 0,
      ushort MaxSeats = 0,
      ulong TotalAttrib = 0,
      VectorOffset GuestsOffset = default(VectorOffset)) {
    builder.StartObject(11);
    // The two 8-byte fields go in first, then the 4-byte Guests, PlayerID and string offsets, then
    // the 2-byte fields, which keeps alignment padding low.
    PartyRoomDetailInfo.AddTotalAttrib(builder, TotalAttrib);
    PartyRoomDetailInfo.AddAvailableTime(builder, AvailableTime);
    PartyRoomDetailInfo.AddGuests(builder, GuestsOffset);
    PartyRoomDetailInfo.AddPlayerID(builder, PlayerID);
    PartyRoomDetailInfo.AddNickname(builder, NicknameOffset);
    PartyRoomDetailInfo.AddAvatar(builder, AvatarOffset);
    PartyRoomDetailInfo.AddMaxSeats(builder, MaxSeats);
    PartyRoomDetailInfo.AddSeats(builder, Seats);
    PartyRoomDetailInfo.AddType(builder, Type);
    PartyRoomDetailInfo.AddTitle(builder, Title);
    PartyRoomDetailInfo.AddLevel(builder, Level);
    return PartyRoomDetailInfo.EndPartyRoomDetailInfo(builder);
  }

  public static void StartPartyRoomDetailInfo(FlatBufferBuilder builder) { builder.StartObject(11); }
  public static void AddAvailableTime(FlatBufferBuilder builder, ulong AvailableTime) { builder.AddUlong(0, AvailableTime, 0); }
  public static void AddAvatar(FlatBufferBuilder builder, StringOffset AvatarOffset) { builder.AddOffset(1, AvatarOffset.Value, 0); }
  public static void AddLevel(FlatBufferBuilder builder, ushort Level) { builder.AddUshort(2, Level, 0); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(3, NicknameOffset.Value, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(4, PlayerID, 0); }
  public static void AddTitle(FlatBufferBuilder builder, ushort Title) { builder.AddUshort(5, Title, 0); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(6, Type, 0); }
  public static void AddSeats(FlatBufferBuilder builder, ushort Seats) { builder.AddUshort(7, Seats, 0); }
  public static void AddMaxSeats(FlatBufferBuilder builder, ushort MaxSeats) { builder.AddUshort(8, MaxSeats, 0); }
  public static void AddTotalAttrib(FlatBufferBuilder builder, ulong TotalAttrib) { builder.AddUlong(9, TotalAttrib, 0); }
  public static void AddGuests(FlatBufferBuilder builder, VectorOffset GuestsOffset) { builder.AddOffset(10, GuestsOffset.Value, 0); }
  /// <summary>
  /// CreateGuestsVector reserves 4-byte elements aligned to 4 and adds them from last to first,
  /// because the builder fills the buffer backwards; this way data[0] reads back as Guests(0). An
  /// empty array yields a zero-length vector.
  /// </summary>
  public static VectorOffset CreateGuestsVector(FlatBufferBuilder builder, Offset<PartyGuestInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// After StartGuestsVector, the caller adds exactly numElems offsets, last element first, and
  /// closes with the builder's EndVector, as CreateGuestsVector does.
  /// </summary>
  public static void StartGuestsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<PartyRoomDetailInfo> EndPartyRoomDetailInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyRoomDetailInfo>(o);
  }
};

}
