/*
 * Carries the result of a PalaceWorship request as a 32-bit return code and a 16-bit Diamond
 * value. Readers wrap the received buffer with GetRootAsPalaceWorshipReply. Writers call
 * CreatePalaceWorshipReply or the Start, Add and End sequence.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1B81 to PalaceWorship.
public struct PalaceWorshipReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PalaceWorshipReply GetRootAsPalaceWorshipReply(ByteBuffer _bb) { return GetRootAsPalaceWorshipReply(_bb, new PalaceWorshipReply()); }
  public static PalaceWorshipReply GetRootAsPalaceWorshipReply(ByteBuffer _bb, PalaceWorshipReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PalaceWorshipReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Stored as ushort, so Diamond ranges from 0 to 65535; a caller narrowing a larger number to
  /// ushort wraps it, so 70000 becomes 4464.
  /// </summary>
  public ushort Diamond { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<PalaceWorshipReply> CreatePalaceWorshipReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Diamond = 0) {
    // RetCode (4 bytes) is added before Diamond (2 bytes), so the wider value is placed and
    // aligned first.
    builder.StartObject(2);
    PalaceWorshipReply.AddRetCode(builder, RetCode);
    PalaceWorshipReply.AddDiamond(builder, Diamond);
    return PalaceWorshipReply.EndPalaceWorshipReply(builder);
  }

  public static void StartPalaceWorshipReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddDiamond(FlatBufferBuilder builder, ushort Diamond) { builder.AddUshort(1, Diamond, 0); }
  public static Offset<PalaceWorshipReply> EndPalaceWorshipReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PalaceWorshipReply>(o);
  }
};

}
