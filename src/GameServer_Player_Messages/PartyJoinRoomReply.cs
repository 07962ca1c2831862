/*
 * Reply to a join request, carrying a return code, a 64-bit Diamond count, a 16-bit Score and an
 * optional room table. Readers call GetRootAsPartyJoinRoomReply, check RetCode, then read Party,
 * which is null when absent. To write it, build the PartyRoomDetailInfo first, then call
 * CreatePartyJoinRoomReply or the Start/Add/End sequence.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1BE4 to PartyJoinRoom.
public struct PartyJoinRoomReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyJoinRoomReply GetRootAsPartyJoinRoomReply(ByteBuffer _bb) { return GetRootAsPartyJoinRoomReply(_bb, new PartyJoinRoomReply()); }
  public static PartyJoinRoomReply GetRootAsPartyJoinRoomReply(ByteBuffer _bb, PartyJoinRoomReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyJoinRoomReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Diamond is 8 bytes wide and read with GetUlong. An absent field reads as 0, so a reader cannot
  /// tell a zero balance from an omitted field.
  /// </summary>
  public ulong Diamond { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort Score { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public PartyRoomDetailInfo? Party { get { int o = __p.__offset(10); return o != 0 ? (PartyRoomDetailInfo?)(new PartyRoomDetailInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<PartyJoinRoomReply> CreatePartyJoinRoomReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong Diamond = 0,
      ushort Score = 0,
      Offset<PartyRoomDetailInfo> PartyOffset = default(Offset<PartyRoomDetailInfo>)) {
    builder.StartObject(4);
    // The 8-byte Diamond goes first, then the 4-byte Party offset and RetCode, then the 2-byte
    // Score, so the fields pack with little alignment padding.
    PartyJoinRoomReply.AddDiamond(builder, Diamond);
    PartyJoinRoomReply.AddParty(builder, PartyOffset);
    PartyJoinRoomReply.AddRetCode(builder, RetCode);
    PartyJoinRoomReply.AddScore(builder, Score);
    return PartyJoinRoomReply.EndPartyJoinRoomReply(builder);
  }

  public static void StartPartyJoinRoomReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddDiamond(FlatBufferBuilder builder, ulong Diamond) { builder.AddUlong(1, Diamond, 0); }
  public static void AddScore(FlatBufferBuilder builder, ushort Score) { builder.AddUshort(2, Score, 0); }
  /// <summary>
  /// A default PartyOffset has Value 0, which equals the default, so the field is left out and
  /// Party then reads as null.
  /// </summary>
  public static void AddParty(FlatBufferBuilder builder, Offset<PartyRoomDetailInfo> PartyOffset) { builder.AddOffset(3, PartyOffset.Value, 0); }
  public static Offset<PartyJoinRoomReply> EndPartyJoinRoomReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyJoinRoomReply>(o);
  }
};

}
