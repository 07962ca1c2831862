/*
 * Builds and reads the team-creation request, a one-field FlatBuffers table whose ushort Reserved
 * slot is its only content. Writers call CreateSocietyCreateTeam, or StartSocietyCreateTeam,
 * AddReserved and EndSocietyCreateTeam in that order. Readers take the buffer root and read
 * Reserved, which is 0 when absent.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0BC3, sent by AG_TcpManager.SendSocietyCreateTeam.
public struct SocietyCreateTeam : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyCreateTeam GetRootAsSocietyCreateTeam(ByteBuffer _bb) { return GetRootAsSocietyCreateTeam(_bb, new SocietyCreateTeam()); }
  public static SocietyCreateTeam GetRootAsSocietyCreateTeam(ByteBuffer _bb, SocietyCreateTeam obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyCreateTeam __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<SocietyCreateTeam> CreateSocietyCreateTeam(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    // Passing the default 0 leaves the slot unwritten, so the finished table holds no field
    // values.
    SocietyCreateTeam.AddReserved(builder, Reserved);
    return SocietyCreateTeam.EndSocietyCreateTeam(builder);
  }

  public static void StartSocietyCreateTeam(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<SocietyCreateTeam> EndSocietyCreateTeam(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyCreateTeam>(o);
  }
};

}
