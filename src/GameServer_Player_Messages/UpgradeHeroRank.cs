/*
 * Encodes the UpgradeHeroRank request as a one-field FlatBuffers table whose uint HeroID sits in
 * slot 0, read with GetRootAsUpgradeHeroRank and written with CreateUpgradeHeroRank or Start,
 * AddHeroID and End on one builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0311, sent by AG_TcpManager.SendUpgradeHeroRank.
public struct UpgradeHeroRank : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static UpgradeHeroRank GetRootAsUpgradeHeroRank(ByteBuffer _bb) { return GetRootAsUpgradeHeroRank(_bb, new UpgradeHeroRank()); }
  public static UpgradeHeroRank GetRootAsUpgradeHeroRank(ByteBuffer _bb, UpgradeHeroRank obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public UpgradeHeroRank __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint HeroID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<UpgradeHeroRank> CreateUpgradeHeroRank(FlatBufferBuilder builder,
      uint HeroID = 0) {
    builder.StartObject(1);
    UpgradeHeroRank.AddHeroID(builder, HeroID);
    return UpgradeHeroRank.EndUpgradeHeroRank(builder);
  }

  public static void StartUpgradeHeroRank(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// Passing 0 as the default means a HeroID of 0 is left out of the buffer, and the getter still
  /// returns 0 from its absent-slot fallback.
  /// </summary>
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(0, HeroID, 0); }
  /// <summary>
  /// EndObject writes the vtable and returns the table's position, which
  /// Offset&lt;UpgradeHeroRank&gt; wraps for builder.Finish or for use in a parent table.
  /// </summary>
  public static Offset<UpgradeHeroRank> EndUpgradeHeroRank(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<UpgradeHeroRank>(o);
  }
};

}
