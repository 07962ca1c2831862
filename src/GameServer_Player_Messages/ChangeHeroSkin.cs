/*
 * Encodes a request to switch a hero's skin as a table of two 32-bit fields, HeroID in slot 0 and
 * SkinID in slot 1. A sender builds it through CreateChangeHeroSkin or the Start/Add/End sequence
 * and finishes the builder. The receiver positions a struct with GetRootAsChangeHeroSkin and reads
 * the getters.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x031D, sent by AG_TcpManager.SendChangeHeroSkin.
public struct ChangeHeroSkin : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChangeHeroSkin GetRootAsChangeHeroSkin(ByteBuffer _bb) { return GetRootAsChangeHeroSkin(_bb, new ChangeHeroSkin()); }
  public static ChangeHeroSkin GetRootAsChangeHeroSkin(ByteBuffer _bb, ChangeHeroSkin obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChangeHeroSkin __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Offset 4 is slot 0. __offset returns 0 when the vtable is shorter than that or the slot is
  /// empty, and the getter then reports 0.
  /// </summary>
  public uint HeroID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint SkinID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<ChangeHeroSkin> CreateChangeHeroSkin(FlatBufferBuilder builder,
      uint HeroID = 0,
      uint SkinID = 0) {
    builder.StartObject(2);
    // SkinID is added before HeroID; since the sizes are equal, the order has no effect on the
    // decoded values.
    ChangeHeroSkin.AddSkinID(builder, SkinID);
    ChangeHeroSkin.AddHeroID(builder, HeroID);
    return ChangeHeroSkin.EndChangeHeroSkin(builder);
  }

  public static void StartChangeHeroSkin(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(0, HeroID, 0); }
  public static void AddSkinID(FlatBufferBuilder builder, uint SkinID) { builder.AddUint(1, SkinID, 0); }
  public static Offset<ChangeHeroSkin> EndChangeHeroSkin(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChangeHeroSkin>(o);
  }
};

}
