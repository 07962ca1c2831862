/*
 * Carries a vector of TitleItemInfo tables as a one-field FlatBuffers table. Readers ask
 * TitleItemLength for the count and fetch entries with TitleItem(j). Writers must finish every
 * TitleItemInfo and the vector before StartTitleItemListReply, because the builder allows only one
 * table in progress.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1B50 to TitleItemList.
public struct TitleItemListReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TitleItemListReply GetRootAsTitleItemListReply(ByteBuffer _bb) { return GetRootAsTitleItemListReply(_bb, new TitleItemListReply()); }
  public static TitleItemListReply GetRootAsTitleItemListReply(ByteBuffer _bb, TitleItemListReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TitleItemListReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// __vector gives the first element's position, j * 4 steps over 4-byte offsets, and __indirect
  /// follows the jth one; j must lie in 0 to TitleItemLength - 1, and null comes back only when the
  /// whole vector is absent.
  /// </summary>
  public TitleItemInfo? TitleItem(int j) { int o = __p.__offset(4); return o != 0 ? (TitleItemInfo?)(new TitleItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int TitleItemLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<TitleItemListReply> CreateTitleItemListReply(FlatBufferBuilder builder,
      VectorOffset TitleItemOffset = default(VectorOffset)) {
    builder.StartObject(1);
    TitleItemListReply.AddTitleItem(builder, TitleItemOffset);
    return TitleItemListReply.EndTitleItemListReply(builder);
  }

  public static void StartTitleItemListReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddTitleItem(FlatBufferBuilder builder, VectorOffset TitleItemOffset) { builder.AddOffset(0, TitleItemOffset.Value, 0); }
  /// <summary>
  /// The builder writes back to front, so elements are added from last to first and data[0] ends up
  /// at index 0; an empty array gives a zero-length vector.
  /// </summary>
  public static VectorOffset CreateTitleItemVector(FlatBufferBuilder builder, Offset<TitleItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartTitleItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<TitleItemListReply> EndTitleItemListReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TitleItemListReply>(o);
  }
};

}
