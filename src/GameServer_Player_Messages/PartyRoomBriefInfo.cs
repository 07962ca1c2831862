/*
 * A small table holding a nickname string and a player ID. To write it, create the nickname string
 * with the builder first, then pass its StringOffset to CreatePartyRoomBriefInfo. When read, a
 * missing nickname returns null and a missing ID returns 0.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from PartyGetListReply.PartyRoom.
public struct PartyRoomBriefInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyRoomBriefInfo GetRootAsPartyRoomBriefInfo(ByteBuffer _bb) { return GetRootAsPartyRoomBriefInfo(_bb, new PartyRoomBriefInfo()); }
  public static PartyRoomBriefInfo GetRootAsPartyRoomBriefInfo(ByteBuffer _bb, PartyRoomBriefInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyRoomBriefInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public string Nickname { get { int o = __p.__offset(4); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint PlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<PartyRoomBriefInfo> CreatePartyRoomBriefInfo(FlatBufferBuilder builder,
      StringOffset NicknameOffset = default(StringOffset),
      uint PlayerID = 0) {
    builder.StartObject(2);
    // PlayerID is added before the nickname offset. Both are 4 bytes, so the order changes neither
    // the layout size nor what the getters return.
    PartyRoomBriefInfo.AddPlayerID(builder, PlayerID);
    PartyRoomBriefInfo.AddNickname(builder, NicknameOffset);
    return PartyRoomBriefInfo.EndPartyRoomBriefInfo(builder);
  }

  public static void StartPartyRoomBriefInfo(FlatBufferBuilder builder) { builder.StartObject(2); }
  /// <summary>
  /// Nickname sits in slot 0 at vtable offset 4 and PlayerID in slot 1 at offset 6, matching the
  /// getters.
  /// </summary>
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(0, NicknameOffset.Value, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(1, PlayerID, 0); }
  public static Offset<PartyRoomBriefInfo> EndPartyRoomBriefInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyRoomBriefInfo>(o);
  }
};

}
