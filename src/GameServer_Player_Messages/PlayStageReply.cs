/*
 * Reply to a stage request: a return code, several 64-bit and 32-bit counters, the stage IDs and a
 * vector of ItemInfo tables. Readers call GetRootAsPlayStageReply, check RetCode, then read the
 * scalars and walk Item by index up to ItemLength. Writers build every ItemInfo first, pack them
 * with CreateItemVector, then pass that VectorOffset to CreatePlayStageReply or the Start/Add/End
 * sequence.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1402 to PlayStage.
public struct PlayStageReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PlayStageReply GetRootAsPlayStageReply(ByteBuffer _bb) { return GetRootAsPlayStageReply(_bb, new PlayStageReply()); }
  public static PlayStageReply GetRootAsPlayStageReply(ByteBuffer _bb, PlayStageReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PlayStageReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong EnemyLeft { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// Item finds the vector's start, moves j * 4 bytes to that element's relative offset and follows
  /// it to an ItemInfo; index 3 reads the offset 12 bytes in. Keep j below ItemLength. Null is
  /// returned only when the whole vector is absent.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ItemLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  public uint Prisoner { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// SubStage is signed while StageID is unsigned; both read as 0 when absent.
  /// </summary>
  public int SubStage { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public uint StageID { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong Soldiers { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<PlayStageReply> CreatePlayStageReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong EnemyLeft = 0,
      VectorOffset ItemOffset = default(VectorOffset),
      uint Prisoner = 0,
      int SubStage = 0,
      uint StageID = 0,
      ulong Soldiers = 0) {
    builder.StartObject(7);
    // The two 8-byte fields come first, then the 4-byte scalars and the Item vector offset, which
    // keeps padding low. The Add order does not change any slot.
    PlayStageReply.AddSoldiers(builder, Soldiers);
    PlayStageReply.AddEnemyLeft(builder, EnemyLeft);
    PlayStageReply.AddStageID(builder, StageID);
    PlayStageReply.AddSubStage(builder, SubStage);
    PlayStageReply.AddPrisoner(builder, Prisoner);
    PlayStageReply.AddItem(builder, ItemOffset);
    PlayStageReply.AddRetCode(builder, RetCode);
    return PlayStageReply.EndPlayStageReply(builder);
  }

  public static void StartPlayStageReply(FlatBufferBuilder builder) { builder.StartObject(7); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddEnemyLeft(FlatBufferBuilder builder, ulong EnemyLeft) { builder.AddUlong(1, EnemyLeft, 0); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  /// <summary>
  /// Elements are added from the end back to the start because the builder writes backwards, so
  /// data[0] reads back as Item(0). An empty array still makes a zero-length vector, which reads as
  /// ItemLength 0.
  /// </summary>
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddPrisoner(FlatBufferBuilder builder, uint Prisoner) { builder.AddUint(3, Prisoner, 0); }
  public static void AddSubStage(FlatBufferBuilder builder, int SubStage) { builder.AddInt(4, SubStage, 0); }
  public static void AddStageID(FlatBufferBuilder builder, uint StageID) { builder.AddUint(5, StageID, 0); }
  public static void AddSoldiers(FlatBufferBuilder builder, ulong Soldiers) { builder.AddUlong(6, Soldiers, 0); }
  public static Offset<PlayStageReply> EndPlayStageReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PlayStageReply>(o);
  }
};

}
