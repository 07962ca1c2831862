/*
 * Reads and writes the MainLineFinish reply table: a return code, an optional HeroInfo table, a
 * vector of ItemInfo tables, a next ID and a next value. A reader wraps a received ByteBuffer with
 * GetRootAsMainLineFinishReply. Each property then looks its field up through the table's vtable
 * on every access and returns 0 or null when the field is absent. A writer builds the HeroInfo
 * table and the item vector first. It then calls CreateMainLineFinishReply, or Start, the Add
 * methods and End in that order, and finishes the buffer with the returned offset.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1A21 to MainLineFinish.
public struct MainLineFinishReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static MainLineFinishReply GetRootAsMainLineFinishReply(ByteBuffer _bb) { return GetRootAsMainLineFinishReply(_bb, new MainLineFinishReply()); }
  /// <summary>
  /// The four bytes at Position hold the root table's offset relative to Position, so adding
  /// Position gives its absolute index; with Position 0 and a stored 12, the table starts at byte
  /// 12.
  /// </summary>
  public static MainLineFinishReply GetRootAsMainLineFinishReply(ByteBuffer _bb, MainLineFinishReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public MainLineFinishReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// __offset(4) looks up slot 0 in the vtable, since slot n uses 4 + 2n. It yields 0 when the
  /// field was left out, including when AddRetCode skipped a value equal to the default 0, so a 0
  /// here can't tell absent from sent.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The stored field is an offset to a child table; __indirect follows it, and the returned
  /// HeroInfo reads from this same buffer rather than holding its own data.
  /// </summary>
  public HeroInfo? Hero { get { int o = __p.__offset(6); return o != 0 ? (HeroInfo?)(new HeroInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// j is not checked against ItemLength, so callers keep 0 &lt;= j &lt; ItemLength. Each element
  /// is a 4-byte offset, so element 2 sits 8 bytes past the vector start and is followed through
  /// __indirect.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ItemLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// NextMainLineID is signed and NextValue unsigned, both 64-bit; either comes back 0 when the
  /// field is absent.
  /// </summary>
  public long NextMainLineID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetLong(o + __p.bb_pos) : (long)0; } }
  public ulong NextValue { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<MainLineFinishReply> CreateMainLineFinishReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<HeroInfo> HeroOffset = default(Offset<HeroInfo>),
      VectorOffset ItemOffset = default(VectorOffset),
      long NextMainLineID = 0,
      ulong NextValue = 0) {
    // HeroOffset and ItemOffset must already be built, since the builder can't start one object
    // inside another. Fields go in widest first (8-byte values, then 4-byte ones) to cut alignment
    // padding, and the slot number in each Add call, not this order, decides where readers find a
    // field.
    builder.StartObject(5);
    MainLineFinishReply.AddNextValue(builder, NextValue);
    MainLineFinishReply.AddNextMainLineID(builder, NextMainLineID);
    MainLineFinishReply.AddItem(builder, ItemOffset);
    MainLineFinishReply.AddHero(builder, HeroOffset);
    MainLineFinishReply.AddRetCode(builder, RetCode);
    return MainLineFinishReply.EndMainLineFinishReply(builder);
  }

  public static void StartMainLineFinishReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddHero(FlatBufferBuilder builder, Offset<HeroInfo> HeroOffset) { builder.AddOffset(1, HeroOffset.Value, 0); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  /// <summary>
  /// Elements are added from last to first because the builder writes toward the start of its
  /// buffer, so data[0] ends up as Item(0).
  /// </summary>
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddNextMainLineID(FlatBufferBuilder builder, long NextMainLineID) { builder.AddLong(3, NextMainLineID, 0); }
  public static void AddNextValue(FlatBufferBuilder builder, ulong NextValue) { builder.AddUlong(4, NextValue, 0); }
  /// <summary>
  /// EndObject writes the vtable for the slots added since StartObject and returns the table's
  /// offset, wrapped here in a typed Offset for a parent table or a Finish call.
  /// </summary>
  public static Offset<MainLineFinishReply> EndMainLineFinishReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<MainLineFinishReply>(o);
  }
};

}
