/*
 * Reads and writes a FlatBuffers table for a request that carries a 32-bit player id and a 16-bit
 * position. Readers use GetRootAsSocietyJoinTeam, then the two properties, each 0 when absent.
 * Writers use the Create helper, or Start, the two Add methods and End in that order.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct SocietyJoinTeam : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyJoinTeam GetRootAsSocietyJoinTeam(ByteBuffer _bb) { return GetRootAsSocietyJoinTeam(_bb, new SocietyJoinTeam()); }
  public static SocietyJoinTeam GetRootAsSocietyJoinTeam(ByteBuffer _bb, SocietyJoinTeam obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyJoinTeam __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 6 is field index 1, which AddPos writes. An absent position reads as 0.
  /// </summary>
  public ushort Pos { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<SocietyJoinTeam> CreateSocietyJoinTeam(FlatBufferBuilder builder,
      uint PlayerID = 0,
      ushort Pos = 0) {
    builder.StartObject(2);
    // PlayerID (4 bytes) is added before Pos (2 bytes), so the larger field comes first and
    // padding stays small.
    SocietyJoinTeam.AddPlayerID(builder, PlayerID);
    SocietyJoinTeam.AddPos(builder, Pos);
    return SocietyJoinTeam.EndSocietyJoinTeam(builder);
  }

  public static void StartSocietyJoinTeam(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static void AddPos(FlatBufferBuilder builder, ushort Pos) { builder.AddUshort(1, Pos, 0); }
  public static Offset<SocietyJoinTeam> EndSocietyJoinTeam(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyJoinTeam>(o);
  }
};


}
