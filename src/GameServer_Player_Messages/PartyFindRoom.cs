/*
 * Builds and reads the PartyFindRoom request, whose only field is a 32-bit PlayerID.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0BE2, sent by AG_TcpManager.SendPartyFindRoom.
public struct PartyFindRoom : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyFindRoom GetRootAsPartyFindRoom(ByteBuffer _bb) { return GetRootAsPartyFindRoom(_bb, new PartyFindRoom()); }
  public static PartyFindRoom GetRootAsPartyFindRoom(ByteBuffer _bb, PartyFindRoom obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyFindRoom __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Returns 0 both when PlayerID was sent as 0 and when it is absent, since the builder skips
  /// values equal to the default.
  /// </summary>
  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<PartyFindRoom> CreatePartyFindRoom(FlatBufferBuilder builder,
      uint PlayerID = 0) {
    // StartObject(1) sizes the table for exactly one slot, matching slot 0 used by AddPlayerID.
    builder.StartObject(1);
    PartyFindRoom.AddPlayerID(builder, PlayerID);
    return PartyFindRoom.EndPartyFindRoom(builder);
  }

  public static void StartPartyFindRoom(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static Offset<PartyFindRoom> EndPartyFindRoom(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyFindRoom>(o);
  }
};

}
