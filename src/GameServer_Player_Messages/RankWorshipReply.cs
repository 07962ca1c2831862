/*
 * Wraps a reply table carrying a return code, a vector of ItemInfo tables, a 16-bit Miracle value
 * and a RankID. Reads index into the item vector lazily, building one ItemInfo view per call over
 * the same ByteBuffer. To write, the ItemInfo tables and their vector must be finished on the
 * builder before StartRankWorshipReply, because FlatBuffers does not allow a nested object to be
 * started while a table is open.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1910 to RankWorship.
public struct RankWorshipReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RankWorshipReply GetRootAsRankWorshipReply(ByteBuffer _bb) { return GetRootAsRankWorshipReply(_bb, new RankWorshipReply()); }
  public static RankWorshipReply GetRootAsRankWorshipReply(ByteBuffer _bb, RankWorshipReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RankWorshipReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Element j sits at the vector start plus 4*j as a relative offset, which __indirect follows to
  /// the ItemInfo table; for example, j=2 reads the third slot 8 bytes in. Callers keep j below
  /// ItemsLength, and a missing vector yields null.
  /// </summary>
  public ItemInfo? Items(int j) { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ItemsLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ushort Miracle { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort RankID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<RankWorshipReply> CreateRankWorshipReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset ItemsOffset = default(VectorOffset),
      ushort Miracle = 0,
      ushort RankID = 0) {
    builder.StartObject(4);
    RankWorshipReply.AddItems(builder, ItemsOffset);
    RankWorshipReply.AddRetCode(builder, RetCode);
    RankWorshipReply.AddRankID(builder, RankID);
    RankWorshipReply.AddMiracle(builder, Miracle);
    return RankWorshipReply.EndRankWorshipReply(builder);
  }

  public static void StartRankWorshipReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddItems(FlatBufferBuilder builder, VectorOffset ItemsOffset) { builder.AddOffset(1, ItemsOffset.Value, 0); }
  /// <summary>
  /// Offsets are pushed from the last element to the first because the builder grows the buffer
  /// backwards, so data[0] comes out first when read. Each element is a 4-byte offset aligned to 4.
  /// </summary>
  public static VectorOffset CreateItemsVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartItemsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddMiracle(FlatBufferBuilder builder, ushort Miracle) { builder.AddUshort(2, Miracle, 0); }
  public static void AddRankID(FlatBufferBuilder builder, ushort RankID) { builder.AddUshort(3, RankID, 0); }
  public static Offset<RankWorshipReply> EndRankWorshipReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RankWorshipReply>(o);
  }
};

}
