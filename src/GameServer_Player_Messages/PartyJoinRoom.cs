/*
 * Carries the join request: a player ID, a 16-bit position and a hero ID. GetRootAsPartyJoinRoom
 * reads it from a received buffer. CreatePartyJoinRoom writes it, as does calling Start, the Add
 * methods and End in that order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0BE4, sent by AG_TcpManager.SendPartyJoinRoom.
public struct PartyJoinRoom : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyJoinRoom GetRootAsPartyJoinRoom(ByteBuffer _bb) { return GetRootAsPartyJoinRoom(_bb, new PartyJoinRoom()); }
  public static PartyJoinRoom GetRootAsPartyJoinRoom(ByteBuffer _bb, PartyJoinRoom obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyJoinRoom __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Pos sits in slot 1 at vtable offset 6. Slot n maps to offset 4 + 2n, so HeroID in slot 2 is
  /// read at offset 8.
  /// </summary>
  public ushort Pos { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint HeroID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<PartyJoinRoom> CreatePartyJoinRoom(FlatBufferBuilder builder,
      uint PlayerID = 0,
      ushort Pos = 0,
      uint HeroID = 0) {
    builder.StartObject(3);
    // HeroID and PlayerID are added before Pos so that the two 4-byte fields come ahead of the
    // 2-byte one, which limits padding. Any value of 0 is skipped and reads back as 0.
    PartyJoinRoom.AddHeroID(builder, HeroID);
    PartyJoinRoom.AddPlayerID(builder, PlayerID);
    PartyJoinRoom.AddPos(builder, Pos);
    return PartyJoinRoom.EndPartyJoinRoom(builder);
  }

  public static void StartPartyJoinRoom(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static void AddPos(FlatBufferBuilder builder, ushort Pos) { builder.AddUshort(1, Pos, 0); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(2, HeroID, 0); }
  public static Offset<PartyJoinRoom> EndPartyJoinRoom(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyJoinRoom>(o);
  }
};

}
