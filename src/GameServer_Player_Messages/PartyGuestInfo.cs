/*
 * Describes one guest entry in a room's Guests vector: two strings and five numeric fields.
 * PartyRoomDetailInfo.Guests builds these views by index and calls __assign on each element;
 * GetRootAsPartyGuestInfo handles a buffer whose root is this table. When writing, create the
 * Nickname and Avatar strings with the builder before StartPartyGuestInfo, because strings cannot
 * be written while a table is open.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from PartyRoomDetailInfo.Guests.
public struct PartyGuestInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyGuestInfo GetRootAsPartyGuestInfo(ByteBuffer _bb) { return GetRootAsPartyGuestInfo(_bb, new PartyGuestInfo()); }
  public static PartyGuestInfo GetRootAsPartyGuestInfo(ByteBuffer _bb, PartyGuestInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyGuestInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Nickname and Avatar return null when their slot is missing. A present string is decoded from
  /// the buffer on every read, so code that reads it repeatedly may want to keep the result.
  /// </summary>
  public string Nickname { get { int o = __p.__offset(4); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint PlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string Avatar { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ushort Pos { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Order { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint HeroID { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint Attrib { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<PartyGuestInfo> CreatePartyGuestInfo(FlatBufferBuilder builder,
      StringOffset NicknameOffset = default(StringOffset),
      uint PlayerID = 0,
      StringOffset AvatarOffset = default(StringOffset),
      ushort Pos = 0,
      ushort Order = 0,
      uint HeroID = 0,
      uint Attrib = 0) {
    // Fields are added by size, with 4-byte values and offsets first and the 2-byte Pos and Order
    // last. This keeps alignment padding low and does not change any slot number.
    builder.StartObject(7);
    PartyGuestInfo.AddAttrib(builder, Attrib);
    PartyGuestInfo.AddHeroID(builder, HeroID);
    PartyGuestInfo.AddAvatar(builder, AvatarOffset);
    PartyGuestInfo.AddPlayerID(builder, PlayerID);
    PartyGuestInfo.AddNickname(builder, NicknameOffset);
    PartyGuestInfo.AddOrder(builder, Order);
    PartyGuestInfo.AddPos(builder, Pos);
    return PartyGuestInfo.EndPartyGuestInfo(builder);
  }

  public static void StartPartyGuestInfo(FlatBufferBuilder builder) { builder.StartObject(7); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(0, NicknameOffset.Value, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(1, PlayerID, 0); }
  public static void AddAvatar(FlatBufferBuilder builder, StringOffset AvatarOffset) { builder.AddOffset(2, AvatarOffset.Value, 0); }
  /// <summary>
  /// Pos and Order are 16-bit, so values above 65535 cannot be passed. A value of 0 is left out and
  /// reads back as 0.
  /// </summary>
  public static void AddPos(FlatBufferBuilder builder, ushort Pos) { builder.AddUshort(3, Pos, 0); }
  public static void AddOrder(FlatBufferBuilder builder, ushort Order) { builder.AddUshort(4, Order, 0); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(5, HeroID, 0); }
  public static void AddAttrib(FlatBufferBuilder builder, uint Attrib) { builder.AddUint(6, Attrib, 0); }
  public static Offset<PartyGuestInfo> EndPartyGuestInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyGuestInfo>(o);
  }
};

}
