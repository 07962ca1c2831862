/*
 * Describes a request to raise a hero to a target level, stored as a uint HeroID and a ushort
 * UpgradeTo in one FlatBuffers table. Readers start at GetRootAsUpgradeHeroLevel. Writers use
 * CreateUpgradeHeroLevel, or Start, both Add calls and End on the same builder.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct UpgradeHeroLevel : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static UpgradeHeroLevel GetRootAsUpgradeHeroLevel(ByteBuffer _bb) { return GetRootAsUpgradeHeroLevel(_bb, new UpgradeHeroLevel()); }
  public static UpgradeHeroLevel GetRootAsUpgradeHeroLevel(ByteBuffer _bb, UpgradeHeroLevel obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public UpgradeHeroLevel __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint HeroID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The two-byte field sits at vtable offset 6. A missing field yields 0, which is the same value
  /// as a target of 0.
  /// </summary>
  public ushort UpgradeTo { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<UpgradeHeroLevel> CreateUpgradeHeroLevel(FlatBufferBuilder builder,
      uint HeroID = 0,
      ushort UpgradeTo = 0) {
    builder.StartObject(2);
    // The four-byte HeroID is added before the two-byte UpgradeTo, largest first, which keeps
    // alignment padding in the table small.
    UpgradeHeroLevel.AddHeroID(builder, HeroID);
    UpgradeHeroLevel.AddUpgradeTo(builder, UpgradeTo);
    return UpgradeHeroLevel.EndUpgradeHeroLevel(builder);
  }

  public static void StartUpgradeHeroLevel(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(0, HeroID, 0); }
  public static void AddUpgradeTo(FlatBufferBuilder builder, ushort UpgradeTo) { builder.AddUshort(1, UpgradeTo, 0); }
  public static Offset<UpgradeHeroLevel> EndUpgradeHeroLevel(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<UpgradeHeroLevel>(o);
  }
};


}
