/*
 * Represents a request carrying a uint HeroID, a uint QuaID and a ushort Way in a three-slot
 * FlatBuffers table. Reading starts with GetRootAsUpgradeHeroQua on the received buffer. Each
 * property finds its field through the table's vtable and returns 0 when the field is missing.
 * Writing goes through CreateUpgradeHeroQua or the Start, Add and End calls on one builder.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct UpgradeHeroQua : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static UpgradeHeroQua GetRootAsUpgradeHeroQua(ByteBuffer _bb) { return GetRootAsUpgradeHeroQua(_bb, new UpgradeHeroQua()); }
  public static UpgradeHeroQua GetRootAsUpgradeHeroQua(ByteBuffer _bb, UpgradeHeroQua obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public UpgradeHeroQua __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint HeroID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint QuaID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 2 is at vtable offset 8 (4 + 2 × 2) and holds two bytes.
  /// </summary>
  public ushort Way { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<UpgradeHeroQua> CreateUpgradeHeroQua(FlatBufferBuilder builder,
      uint HeroID = 0,
      uint QuaID = 0,
      ushort Way = 0) {
    builder.StartObject(3);
    // The uints are added before the ushort, so the smaller field is written last and causes less
    // padding. Their slots stay 0, 1 and 2 whatever the call order.
    UpgradeHeroQua.AddQuaID(builder, QuaID);
    UpgradeHeroQua.AddHeroID(builder, HeroID);
    UpgradeHeroQua.AddWay(builder, Way);
    return UpgradeHeroQua.EndUpgradeHeroQua(builder);
  }

  public static void StartUpgradeHeroQua(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(0, HeroID, 0); }
  public static void AddQuaID(FlatBufferBuilder builder, uint QuaID) { builder.AddUint(1, QuaID, 0); }
  public static void AddWay(FlatBufferBuilder builder, ushort Way) { builder.AddUshort(2, Way, 0); }
  public static Offset<UpgradeHeroQua> EndUpgradeHeroQua(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<UpgradeHeroQua>(o);
  }
};


}
