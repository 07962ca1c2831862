/*
 * Reads and writes a FlatBuffers table holding one vector of ItemInfo tables in slot 0. Readers
 * start at GetRootAsGetPlayerAllItemReply, then use ItemLength and Item(j) to reach each element
 * without copying. Writers build every ItemInfo and the vector first, then this object, since the
 * builder rejects nested objects.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1306 to GetPlayerAllItem.
public struct GetPlayerAllItemReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayerAllItemReply GetRootAsGetPlayerAllItemReply(ByteBuffer _bb) { return GetRootAsGetPlayerAllItemReply(_bb, new GetPlayerAllItemReply()); }
  public static GetPlayerAllItemReply GetRootAsGetPlayerAllItemReply(ByteBuffer _bb, GetPlayerAllItemReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayerAllItemReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable offset 4 is slot 0. Element j is the 4-byte offset at vector start + j*4, resolved by
  /// __indirect; j is not range-checked, and null comes back only when the whole vector is absent.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(4); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ItemLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetPlayerAllItemReply> CreateGetPlayerAllItemReply(FlatBufferBuilder builder,
      VectorOffset ItemOffset = default(VectorOffset)) {
    builder.StartObject(1);
    GetPlayerAllItemReply.AddItem(builder, ItemOffset);
    return GetPlayerAllItemReply.EndGetPlayerAllItemReply(builder);
  }

  public static void StartGetPlayerAllItemReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(0, ItemOffset.Value, 0); }
  /// <summary>
  /// The builder writes back to front, so the loop adds elements from the last index down; this
  /// leaves data[0] first in the buffer, where Item(0) reads it.
  /// </summary>
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GetPlayerAllItemReply> EndGetPlayerAllItemReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayerAllItemReply>(o);
  }
};

}
