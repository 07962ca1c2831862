/*
 * Reads and writes a one-field FlatBuffers table that carries a 32-bit player id. Readers use
 * GetRootAsSocietyGetTeamInfo, then PlayerID. Writers use the Create helper, or Start, AddPlayerID
 * and End in that order.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct SocietyGetTeamInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyGetTeamInfo GetRootAsSocietyGetTeamInfo(ByteBuffer _bb) { return GetRootAsSocietyGetTeamInfo(_bb, new SocietyGetTeamInfo()); }
  public static SocietyGetTeamInfo GetRootAsSocietyGetTeamInfo(ByteBuffer _bb, SocietyGetTeamInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyGetTeamInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot 4 is field index 0. It reads 0 when the field is absent, so a player id of 0 cannot be
  /// told apart from a missing one.
  /// </summary>
  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<SocietyGetTeamInfo> CreateSocietyGetTeamInfo(FlatBufferBuilder builder,
      uint PlayerID = 0) {
    builder.StartObject(1);
    SocietyGetTeamInfo.AddPlayerID(builder, PlayerID);
    return SocietyGetTeamInfo.EndSocietyGetTeamInfo(builder);
  }

  public static void StartSocietyGetTeamInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A value equal to the default 0 is normally not stored, which matches what the reader returns
  /// when the field is absent.
  /// </summary>
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static Offset<SocietyGetTeamInfo> EndSocietyGetTeamInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyGetTeamInfo>(o);
  }
};


}
