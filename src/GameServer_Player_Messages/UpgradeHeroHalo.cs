/*
 * Encodes and decodes a request with two uint fields that name a hero and a halo.
 * GetRootAsUpgradeHeroHalo positions a view on the received buffer, and HeroID and HaloID read
 * from it on each access. CreateUpgradeHeroHalo builds the table on a builder in a single call.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct UpgradeHeroHalo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static UpgradeHeroHalo GetRootAsUpgradeHeroHalo(ByteBuffer _bb) { return GetRootAsUpgradeHeroHalo(_bb, new UpgradeHeroHalo()); }
  public static UpgradeHeroHalo GetRootAsUpgradeHeroHalo(ByteBuffer _bb, UpgradeHeroHalo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public UpgradeHeroHalo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Each access looks the field up through the vtable again. A read of 0 may mean the field was
  /// sent as 0 or was left out.
  /// </summary>
  public uint HeroID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint HaloID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<UpgradeHeroHalo> CreateUpgradeHeroHalo(FlatBufferBuilder builder,
      uint HeroID = 0,
      uint HaloID = 0) {
    builder.StartObject(2);
    UpgradeHeroHalo.AddHaloID(builder, HaloID);
    UpgradeHeroHalo.AddHeroID(builder, HeroID);
    return UpgradeHeroHalo.EndUpgradeHeroHalo(builder);
  }

  /// <summary>
  /// StartObject(2) reserves two vtable slots, so the slot numbers passed to the Add methods must
  /// stay below 2 until EndObject.
  /// </summary>
  public static void StartUpgradeHeroHalo(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(0, HeroID, 0); }
  public static void AddHaloID(FlatBufferBuilder builder, uint HaloID) { builder.AddUint(1, HaloID, 0); }
  public static Offset<UpgradeHeroHalo> EndUpgradeHeroHalo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<UpgradeHeroHalo>(o);
  }
};


}
