/*
 * Builds and reads the PalaceWorship request, which names a target by server ID and player ID.
 * CreatePalaceWorship writes both 32-bit fields in one call, and on the reader side any field the
 * sender left out reads as 0.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0B81, sent by AG_TcpManager.SendPalaceWorship.
public struct PalaceWorship : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PalaceWorship GetRootAsPalaceWorship(ByteBuffer _bb) { return GetRootAsPalaceWorship(_bb, new PalaceWorship()); }
  public static PalaceWorship GetRootAsPalaceWorship(ByteBuffer _bb, PalaceWorship obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PalaceWorship __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint ServerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 1 sits at vtable offset 6; a PlayerID of 0 is never written, so a reader cannot tell it
  /// from a missing field.
  /// </summary>
  public uint PlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<PalaceWorship> CreatePalaceWorship(FlatBufferBuilder builder,
      uint ServerID = 0,
      uint PlayerID = 0) {
    // Both fields are 4 bytes, so adding PlayerID before ServerID changes only byte placement, not
    // which slot each value lands in.
    builder.StartObject(2);
    PalaceWorship.AddPlayerID(builder, PlayerID);
    PalaceWorship.AddServerID(builder, ServerID);
    return PalaceWorship.EndPalaceWorship(builder);
  }

  public static void StartPalaceWorship(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddServerID(FlatBufferBuilder builder, uint ServerID) { builder.AddUint(0, ServerID, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(1, PlayerID, 0); }
  public static Offset<PalaceWorship> EndPalaceWorship(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PalaceWorship>(o);
  }
};

}
