/*
 * Wraps a one-field FlatBuffers table holding a player ID. It is read from a ByteBuffer through
 * GetRootAsAppointPresident and built with CreateAppointPresident or with StartAppointPresident,
 * AddPlayerID and EndAppointPresident in that order.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct AppointPresident : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AppointPresident GetRootAsAppointPresident(ByteBuffer _bb) { return GetRootAsAppointPresident(_bb, new AppointPresident()); }
  public static AppointPresident GetRootAsAppointPresident(ByteBuffer _bb, AppointPresident obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AppointPresident __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Returns 0 both when the field holds 0 and when it is absent, so the two cases cannot be told
  /// apart.
  /// </summary>
  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<AppointPresident> CreateAppointPresident(FlatBufferBuilder builder,
      uint PlayerID = 0) {
    builder.StartObject(1);
    AddPlayerID(builder, PlayerID);
    return EndAppointPresident(builder);
  }

  public static void StartAppointPresident(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// Uses slot 0 with default 0, so the builder leaves out a zero ID unless forced defaults are on.
  /// </summary>
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static Offset<AppointPresident> EndAppointPresident(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<AppointPresident>(o);
  }
};
}
