/*
 * Carries the prisoner reply as a six-field FlatBuffers table: a uint RetCode, a vector of
 * ItemInfo tables, and ushort and uint values for the prisoner. Scalar getters return 0 and
 * Item(j) returns null when their slot is absent, and ItemLength is 0 in that case. To write one,
 * the ItemInfo tables and their vector must be finished first. Then CreateTorturePrisonerReply, or
 * Start, the Add calls and End, runs on the same builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1422 to TorturePrisoner.
public struct TorturePrisonerReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TorturePrisonerReply GetRootAsTorturePrisonerReply(ByteBuffer _bb) { return GetRootAsTorturePrisonerReply(_bb, new TorturePrisonerReply()); }
  public static TorturePrisonerReply GetRootAsTorturePrisonerReply(ByteBuffer _bb, TorturePrisonerReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TorturePrisonerReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Follows the jth 4-byte offset in the slot-1 vector; j must be below ItemLength.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ItemLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ushort PrisonerHP { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint PrisonerID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort TimesAvailable { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort TimesTorture { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<TorturePrisonerReply> CreateTorturePrisonerReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset ItemOffset = default(VectorOffset),
      ushort PrisonerHP = 0,
      uint PrisonerID = 0,
      ushort TimesAvailable = 0,
      ushort TimesTorture = 0) {
    builder.StartObject(6);
    // The 4-byte values (PrisonerID, the Item vector offset and RetCode) are added before the
    // three 2-byte counters so padding stays small; readers depend only on slot numbers 0 to 5.
    TorturePrisonerReply.AddPrisonerID(builder, PrisonerID);
    TorturePrisonerReply.AddItem(builder, ItemOffset);
    TorturePrisonerReply.AddRetCode(builder, RetCode);
    TorturePrisonerReply.AddTimesTorture(builder, TimesTorture);
    TorturePrisonerReply.AddTimesAvailable(builder, TimesAvailable);
    TorturePrisonerReply.AddPrisonerHP(builder, PrisonerHP);
    return TorturePrisonerReply.EndTorturePrisonerReply(builder);
  }

  public static void StartTorturePrisonerReply(FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(1, ItemOffset.Value, 0); }
  /// <summary>
  /// Offsets are pushed from the last element back to the first because the builder grows toward
  /// the front, so data[0] reads back as Item(0); each ItemInfo must already be finished on the
  /// same builder.
  /// </summary>
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// After this call, add numElems ItemInfo offsets in reverse order with builder.AddOffset and
  /// close with builder.EndVector to get the VectorOffset for AddItem.
  /// </summary>
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddPrisonerHP(FlatBufferBuilder builder, ushort PrisonerHP) { builder.AddUshort(2, PrisonerHP, 0); }
  public static void AddPrisonerID(FlatBufferBuilder builder, uint PrisonerID) { builder.AddUint(3, PrisonerID, 0); }
  public static void AddTimesAvailable(FlatBufferBuilder builder, ushort TimesAvailable) { builder.AddUshort(4, TimesAvailable, 0); }
  public static void AddTimesTorture(FlatBufferBuilder builder, ushort TimesTorture) { builder.AddUshort(5, TimesTorture, 0); }
  public static Offset<TorturePrisonerReply> EndTorturePrisonerReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TorturePrisonerReply>(o);
  }
};

}
