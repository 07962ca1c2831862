/*
 * Carries a uint result code, a ushort Status, a vector of ItemInfo tables and two uint values
 * named Hero and Girl, in slots 0 to 4 of a FlatBuffers table. Writers create the ItemInfo tables
 * and the item vector before starting this table, then add the scalars and end it. Readers open
 * the buffer with GetRootAsFirstConsumeGetInfoReply, read ItemLength and keep the Item index below
 * it. Unwritten scalars read as 0, and a missing vector gives length 0 and null items.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1C01 to FirstConsumeGetInfo.
public struct FirstConsumeGetInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static FirstConsumeGetInfoReply GetRootAsFirstConsumeGetInfoReply(ByteBuffer _bb) { return GetRootAsFirstConsumeGetInfoReply(_bb, new FirstConsumeGetInfoReply()); }
  public static FirstConsumeGetInfoReply GetRootAsFirstConsumeGetInfoReply(ByteBuffer _bb, FirstConsumeGetInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public FirstConsumeGetInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Status { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Item j is found by reading the 4-byte offset at the vector start plus j × 4 and following it
  /// with __indirect; e.g. j = 3 reads the offset at bytes 12 to 15 of the vector body.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ItemLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  public uint Hero { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint Girl { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<FirstConsumeGetInfoReply> CreateFirstConsumeGetInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Status = 0,
      VectorOffset ItemOffset = default(VectorOffset),
      uint Hero = 0,
      uint Girl = 0) {
    // The three uint fields and the vector offset, all 4 bytes, go before the 2-byte Status so the
    // builder pads less. The slot indexes, not this order, fix where readers look.
    builder.StartObject(5);
    FirstConsumeGetInfoReply.AddGirl(builder, Girl);
    FirstConsumeGetInfoReply.AddHero(builder, Hero);
    FirstConsumeGetInfoReply.AddItem(builder, ItemOffset);
    FirstConsumeGetInfoReply.AddRetCode(builder, RetCode);
    FirstConsumeGetInfoReply.AddStatus(builder, Status);
    return FirstConsumeGetInfoReply.EndFirstConsumeGetInfoReply(builder);
  }

  public static void StartFirstConsumeGetInfoReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddStatus(FlatBufferBuilder builder, ushort Status) { builder.AddUshort(1, Status, 0); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// After StartItemVector the caller adds the offsets itself, last element first, and closes with
  /// EndVector before starting the table.
  /// </summary>
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddHero(FlatBufferBuilder builder, uint Hero) { builder.AddUint(3, Hero, 0); }
  public static void AddGirl(FlatBufferBuilder builder, uint Girl) { builder.AddUint(4, Girl, 0); }
  public static Offset<FirstConsumeGetInfoReply> EndFirstConsumeGetInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<FirstConsumeGetInfoReply>(o);
  }
};

}
