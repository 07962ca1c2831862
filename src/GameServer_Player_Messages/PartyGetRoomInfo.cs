/*
 * Wraps a FlatBuffers table that carries one player ID, so the request can be read from a received
 * buffer or written with a FlatBufferBuilder. Reading starts with GetRootAsPartyGetRoomInfo, and
 * PlayerID then reads the buffer each time it is accessed. Writing goes through Start, AddPlayerID
 * and End, or through the single call CreatePartyGetRoomInfo.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0BE1, sent by AG_TcpManager.SendPartyGetRoomInfo.
public struct PartyGetRoomInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyGetRoomInfo GetRootAsPartyGetRoomInfo(ByteBuffer _bb) { return GetRootAsPartyGetRoomInfo(_bb, new PartyGetRoomInfo()); }
  /// <summary>
  /// The four bytes at the buffer's Position hold the root table's offset relative to Position.
  /// With Position 0 and a stored value of 16, the table starts at byte 16.
  /// </summary>
  public static PartyGetRoomInfo GetRootAsPartyGetRoomInfo(ByteBuffer _bb, PartyGetRoomInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyGetRoomInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<PartyGetRoomInfo> CreatePartyGetRoomInfo(FlatBufferBuilder builder,
      uint PlayerID = 0) {
    builder.StartObject(1);
    PartyGetRoomInfo.AddPlayerID(builder, PlayerID);
    return PartyGetRoomInfo.EndPartyGetRoomInfo(builder);
  }

  public static void StartPartyGetRoomInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// Slot 0 maps to vtable offset 4, which is where the PlayerID getter reads. By default the
  /// builder skips a PlayerID of 0 because it equals the default, and it still reads back as 0.
  /// </summary>
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static Offset<PartyGetRoomInfo> EndPartyGetRoomInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyGetRoomInfo>(o);
  }
};

}
