/*
 * Builds and reads the request to find a team by player, a one-field FlatBuffers table holding a
 * uint player ID. The static helpers open the table, add the ID to slot 0 and close it. The struct
 * side reads the ID back through the vtable.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0BC4, sent by AG_TcpManager.SendSocietyFindTeam.
public struct SocietyFindTeam : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyFindTeam GetRootAsSocietyFindTeam(ByteBuffer _bb) { return GetRootAsSocietyFindTeam(_bb, new SocietyFindTeam()); }
  public static SocietyFindTeam GetRootAsSocietyFindTeam(ByteBuffer _bb, SocietyFindTeam obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyFindTeam __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A player ID of 0 is never written, so a reader cannot tell an explicit 0 from an omitted
  /// field.
  /// </summary>
  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<SocietyFindTeam> CreateSocietyFindTeam(FlatBufferBuilder builder,
      uint PlayerID = 0) {
    builder.StartObject(1);
    SocietyFindTeam.AddPlayerID(builder, PlayerID);
    return SocietyFindTeam.EndSocietyFindTeam(builder);
  }

  public static void StartSocietyFindTeam(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static Offset<SocietyFindTeam> EndSocietyFindTeam(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyFindTeam>(o);
  }
};

}
