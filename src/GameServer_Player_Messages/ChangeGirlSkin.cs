/*
 * Encodes a request to change a girl's skin as a two-field table of 32-bit GirlID and SkinID.
 * Senders call CreateChangeGirlSkin, or StartChangeGirlSkin, the Add methods and EndChangeGirlSkin
 * in that order, then finish the builder. Receivers call GetRootAsChangeGirlSkin and read the
 * properties.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0336, sent by AG_TcpManager.SendChangeGirlSkin.
public struct ChangeGirlSkin : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChangeGirlSkin GetRootAsChangeGirlSkin(ByteBuffer _bb) { return GetRootAsChangeGirlSkin(_bb, new ChangeGirlSkin()); }
  public static ChangeGirlSkin GetRootAsChangeGirlSkin(ByteBuffer _bb, ChangeGirlSkin obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChangeGirlSkin __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A value of 0 cannot be told apart from an absent field: a missing slot and a 0 that AddUint
  /// skipped both read as 0.
  /// </summary>
  public uint GirlID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint SkinID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<ChangeGirlSkin> CreateChangeGirlSkin(FlatBufferBuilder builder,
      uint GirlID = 0,
      uint SkinID = 0) {
    builder.StartObject(2);
    // Both fields are the same size, so adding SkinID first changes neither padding nor which slot
    // each value occupies.
    ChangeGirlSkin.AddSkinID(builder, SkinID);
    ChangeGirlSkin.AddGirlID(builder, GirlID);
    return ChangeGirlSkin.EndChangeGirlSkin(builder);
  }

  public static void StartChangeGirlSkin(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddGirlID(FlatBufferBuilder builder, uint GirlID) { builder.AddUint(0, GirlID, 0); }
  public static void AddSkinID(FlatBufferBuilder builder, uint SkinID) { builder.AddUint(1, SkinID, 0); }
  public static Offset<ChangeGirlSkin> EndChangeGirlSkin(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChangeGirlSkin>(o);
  }
};

}
