/*
 * Reads and writes the PalaceGetList reply: a return code, a 16-bit Worship count and a vector of
 * PalacePlayerInfo tables. Received bytes are wrapped with GetRootAsPalaceGetListReply, and fields
 * are read from the buffer on each access, with 0 or null for absent ones. When building, the
 * player vector must be finished before CreatePalaceGetListReply or StartPalaceGetListReply is
 * called.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1B80 to PalaceGetList.
public struct PalaceGetListReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PalaceGetListReply GetRootAsPalaceGetListReply(ByteBuffer _bb) { return GetRootAsPalaceGetListReply(_bb, new PalaceGetListReply()); }
  public static PalaceGetListReply GetRootAsPalaceGetListReply(ByteBuffer _bb, PalaceGetListReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PalaceGetListReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Worship { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Returns a view over player j in the shared buffer; j must stay below PlayerLength, since
  /// nothing here checks it.
  /// </summary>
  public PalacePlayerInfo? Player(int j) { int o = __p.__offset(8); return o != 0 ? (PalacePlayerInfo?)(new PalacePlayerInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// Gives 0 both for an empty vector and for one that was never added.
  /// </summary>
  public int PlayerLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<PalaceGetListReply> CreatePalaceGetListReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Worship = 0,
      VectorOffset PlayerOffset = default(VectorOffset)) {
    // The 4-byte vector offset and return code go before the 2-byte Worship to keep alignment
    // padding low; the order of Add calls doesn't change the slot layout.
    builder.StartObject(3);
    PalaceGetListReply.AddPlayer(builder, PlayerOffset);
    PalaceGetListReply.AddRetCode(builder, RetCode);
    PalaceGetListReply.AddWorship(builder, Worship);
    return PalaceGetListReply.EndPalaceGetListReply(builder);
  }

  public static void StartPalaceGetListReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddWorship(FlatBufferBuilder builder, ushort Worship) { builder.AddUshort(1, Worship, 0); }
  public static void AddPlayer(FlatBufferBuilder builder, VectorOffset PlayerOffset) { builder.AddOffset(2, PlayerOffset.Value, 0); }
  /// <summary>
  /// Builds the offset vector in reverse because the builder grows backwards; with three players,
  /// data[2] is written first and data[0] ends up as Player(0).
  /// </summary>
  public static VectorOffset CreatePlayerVector(FlatBufferBuilder builder, Offset<PalacePlayerInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartPlayerVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<PalaceGetListReply> EndPalaceGetListReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PalaceGetListReply>(o);
  }
};

}
