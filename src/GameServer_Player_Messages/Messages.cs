/*
 * Defines zero-copy FlatBuffers table accessors and builders for the game server's player request
 * and reply messages. Reading starts at a GetRootAs method, which resolves the root table inside a
 * ByteBuffer. Property and indexer getters then use the table's vtable to find each field. Missing
 * scalars read as 0 and missing sub-tables read as null. Writing goes the other way: nested tables
 * and vectors are finished first, then one Start/Add/End sequence, or the matching Create helper,
 * writes the parent table and returns a typed Offset that can be embedded elsewhere or used to
 * finish the buffer.
 */
namespace GameServer_Player_Messages
{

using System;
using FlatBuffers;

/// <summary>
/// Reply table with five fields: a return code, an optional ItemInfo sub-table, a ushort, a ulong
/// and an optional OperationColdingInfo sub-table.
/// </summary>
public struct TakeAffairReply : IFlatbufferObject
{
  /// <summary>
  /// Pairs the shared ByteBuffer with this table's absolute start position, and every getter
  /// resolves its field through this pair; a default struct has no buffer until __init runs.
  /// </summary>
  private Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  /// <summary>
  /// Convenience overload that allocates a fresh accessor struct and delegates to the two-argument
  /// form.
  /// </summary>
  public static TakeAffairReply GetRootAsTakeAffairReply(FlatBuffers.ByteBuffer _bb) { return GetRootAsTakeAffairReply(_bb, new TakeAffairReply()); }
  /// <summary>
  /// The first 4 bytes at the buffer's Position are an offset relative to that Position, so with
  /// Position 0 and a stored value of 12 the table starts at byte 12; because obj is a struct
  /// passed by value, callers must use the returned copy.
  /// </summary>
  public static TakeAffairReply GetRootAsTakeAffairReply(FlatBuffers.ByteBuffer _bb, TakeAffairReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  /// <summary>
  /// Only records the position and buffer, without checking that a valid table exists there, so a
  /// wrong position yields garbage reads rather than an error.
  /// </summary>
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  /// <summary>
  /// Returns this after initialising, which lets getters build nested accessors in one expression.
  /// </summary>
  public TakeAffairReply __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable offset 4 is field index 0; __offset returns 0 when the field was never written, and
  /// AddRetCode omits values equal to the default 0, so an explicit 0 and a missing field read the
  /// same.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// __indirect follows the 4-byte relative offset stored in the field to the child table, which
  /// reads from the same buffer; a missing field gives null, not an empty ItemInfo.
  /// </summary>
  public ItemInfo? Item { get { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ushort AffairType { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Vtable offsets follow 4 + 2 × field index, so 10 reads field 3, the same slot that
  /// AddAffairValue writes with index 3.
  /// </summary>
  public ulong AffairValue { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public OperationColdingInfo? OperationInfo { get { int o = __p.__offset(12); return o != 0 ? (OperationColdingInfo?)(new OperationColdingInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<TakeAffairReply> CreateTakeAffairReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>),
      ushort AffairType = 0,
      ulong AffairValue = 0,
      Offset<OperationColdingInfo> OperationInfoOffset = default(Offset<OperationColdingInfo>)) {
    // The field count passed here has to cover the highest index used below, which is 4, so this
    // must stay 5 if fields are added.
    builder.StartObject(5);
    // Adds fields from largest to smallest (8-byte ulong, then 4-byte offsets and uint, then the
    // ushort), which keeps alignment padding down; the call order does not change field indices,
    // because each Add passes its own slot.
    TakeAffairReply.AddAffairValue(builder, AffairValue);
    TakeAffairReply.AddOperationInfo(builder, OperationInfoOffset);
    TakeAffairReply.AddItem(builder, ItemOffset);
    TakeAffairReply.AddRetCode(builder, RetCode);
    TakeAffairReply.AddAffairType(builder, AffairType);
    return TakeAffairReply.EndTakeAffairReply(builder);
  }

  public static void StartTakeAffairReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  /// <summary>
  /// A default Offset has Value 0, which equals the default, so the field is left out and Item
  /// reads back as null; a real ItemInfo must be fully built before StartTakeAffairReply, because
  /// the builder cannot nest objects.
  /// </summary>
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(1, ItemOffset.Value, 0); }
  public static void AddAffairType(FlatBufferBuilder builder, ushort AffairType) { builder.AddUshort(2, AffairType, 0); }
  public static void AddAffairValue(FlatBufferBuilder builder, ulong AffairValue) { builder.AddUlong(3, AffairValue, 0); }
  public static void AddOperationInfo(FlatBufferBuilder builder, Offset<OperationColdingInfo> OperationInfoOffset) { builder.AddOffset(4, OperationInfoOffset.Value, 0); }
  public static Offset<TakeAffairReply> EndTakeAffairReply(FlatBufferBuilder builder) {
    // EndObject writes the vtable and returns the table's position in the builder, which is
    // wrapped here so it can only be passed where a TakeAffairReply offset is expected.
    int o = builder.EndObject();
    return new Offset<TakeAffairReply>(o);
  }
};

/// <summary>
/// Request table with a single ushort field at index 0.
/// </summary>
public struct TakeProduce : IFlatbufferObject
{
  private Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TakeProduce GetRootAsTakeProduce(FlatBuffers.ByteBuffer _bb) { return GetRootAsTakeProduce(_bb, new TakeProduce()); }
  public static TakeProduce GetRootAsTakeProduce(FlatBuffers.ByteBuffer _bb, TakeProduce obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TakeProduce __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Reads 0 both when Type was 0 at build time and when the field is absent, so a reader cannot
  /// tell the two apart.
  /// </summary>
  public ushort Type { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<TakeProduce> CreateTakeProduce(FlatBufferBuilder builder,
      ushort Type = 0) {
    // One field, so the object count is 1; StartTakeProduce plus AddType plus EndTakeProduce gives
    // the same result.
    builder.StartObject(1);
    TakeProduce.AddType(builder, Type);
    return TakeProduce.EndTakeProduce(builder);
  }

  public static void StartTakeProduce(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(0, Type, 0); }
  public static Offset<TakeProduce> EndTakeProduce(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TakeProduce>(o);
  }
};

/// <summary>
/// Reply table with three scalars and two vectors of sub-table offsets, ItemInfo and
/// OperationColdingInfo.
/// </summary>
public struct TakeProduceReply : IFlatbufferObject
{
  private Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TakeProduceReply GetRootAsTakeProduceReply(FlatBuffers.ByteBuffer _bb) { return GetRootAsTakeProduceReply(_bb, new TakeProduceReply()); }
  public static TakeProduceReply GetRootAsTakeProduceReply(FlatBuffers.ByteBuffer _bb, TakeProduceReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TakeProduceReply __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Type { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Miracle { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// The vector holds 4-byte relative offsets: __vector gives the first element's position, so j =
  /// 2 reads the slot 8 bytes in, and __indirect follows it to the table; j is not checked against
  /// ItemLength, so callers keep 0 &lt;= j &lt; ItemLength.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(10); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// Returns 0 for an absent vector, so loops over 0..ItemLength-1 need no null check.
  /// </summary>
  public int ItemLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Same indexing scheme as Item(j), for field index 4; j must stay below OperationInfoLength.
  /// </summary>
  public OperationColdingInfo? OperationInfo(int j) { int o = __p.__offset(12); return o != 0 ? (OperationColdingInfo?)(new OperationColdingInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int OperationInfoLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<TakeProduceReply> CreateTakeProduceReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Type = 0,
      ushort Miracle = 0,
      VectorOffset ItemOffset = default(VectorOffset),
      VectorOffset OperationInfoOffset = default(VectorOffset)) {
    // Both vectors must be finished through the Create*Vector or Start*Vector helpers before this
    // call, because StartObject begins a table and vectors cannot be built inside it.
    builder.StartObject(5);
    // Vector offsets (4 bytes) and RetCode go before the two ushorts, so larger fields come first.
    TakeProduceReply.AddOperationInfo(builder, OperationInfoOffset);
    TakeProduceReply.AddItem(builder, ItemOffset);
    TakeProduceReply.AddRetCode(builder, RetCode);
    TakeProduceReply.AddMiracle(builder, Miracle);
    TakeProduceReply.AddType(builder, Type);
    return TakeProduceReply.EndTakeProduceReply(builder);
  }

  public static void StartTakeProduceReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(1, Type, 0); }
  public static void AddMiracle(FlatBufferBuilder builder, ushort Miracle) { builder.AddUshort(2, Miracle, 0); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(3, ItemOffset.Value, 0); }
  /// <summary>
  /// Elements are added from last to first because the builder writes back to front, which leaves
  /// data[0] at index 0 for readers; an empty array produces a zero-length vector, not an absent
  /// field.
  /// </summary>
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static VectorOffset CreateItemVectorBlock(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  /// <summary>
  /// Manual form: after this the caller adds numElems offsets in reverse order and then calls
  /// builder.EndVector to get the VectorOffset for AddItem.
  /// </summary>
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddOperationInfo(FlatBufferBuilder builder, VectorOffset OperationInfoOffset) { builder.AddOffset(4, OperationInfoOffset.Value, 0); }
  /// <summary>
  /// Same reverse-order construction as CreateItemVector, giving a vector for AddOperationInfo at
  /// field index 4.
  /// </summary>
  public static VectorOffset CreateOperationInfoVector(FlatBufferBuilder builder, Offset<OperationColdingInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static VectorOffset CreateOperationInfoVectorBlock(FlatBufferBuilder builder, Offset<OperationColdingInfo>[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  public static void StartOperationInfoVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<TakeProduceReply> EndTakeProduceReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TakeProduceReply>(o);
  }
};

/// <summary>
/// Request table holding one ulong identifier at field index 0.
/// </summary>
public struct TestChild : IFlatbufferObject
{
  private Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TestChild GetRootAsTestChild(FlatBuffers.ByteBuffer _bb) { return GetRootAsTestChild(_bb, new TestChild()); }
  public static TestChild GetRootAsTestChild(FlatBuffers.ByteBuffer _bb, TestChild obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TestChild __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Reads 8 bytes at the field position, or 0 when the field is absent, including when ChildID was
  /// 0 at build time.
  /// </summary>
  public ulong ChildID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<TestChild> CreateTestChild(FlatBufferBuilder builder,
      ulong ChildID = 0) {
    // With one field, the Create helper is the same as StartTestChild, AddChildID and EndTestChild
    // called in that order.
    builder.StartObject(1);
    TestChild.AddChildID(builder, ChildID);
    return TestChild.EndTestChild(builder);
  }

  public static void StartTestChild(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddChildID(FlatBufferBuilder builder, ulong ChildID) { builder.AddUlong(0, ChildID, 0); }
  public static Offset<TestChild> EndTestChild(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TestChild>(o);
  }
};

/// <summary>
/// Reply table with a return code and an optional AdultChildInfo sub-table.
/// </summary>
public struct TestChildReply : IFlatbufferObject
{
  private Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TestChildReply GetRootAsTestChildReply(FlatBuffers.ByteBuffer _bb) { return GetRootAsTestChildReply(_bb, new TestChildReply()); }
  public static TestChildReply GetRootAsTestChildReply(FlatBuffers.ByteBuffer _bb, TestChildReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TestChildReply __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Returns null when no child offset was written, so callers check HasValue before reading the
  /// child's fields.
  /// </summary>
  public AdultChildInfo? Child { get { int o = __p.__offset(6); return o != 0 ? (AdultChildInfo?)(new AdultChildInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<TestChildReply> CreateTestChildReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<AdultChildInfo> ChildOffset = default(Offset<AdultChildInfo>)) {
    // The AdultChildInfo table has to be completed before this StartObject; the 4-byte offset is
    // added before RetCode, and both have the same size.
    builder.StartObject(2);
    TestChildReply.AddChild(builder, ChildOffset);
    TestChildReply.AddRetCode(builder, RetCode);
    return TestChildReply.EndTestChildReply(builder);
  }

  public static void StartTestChildReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddChild(FlatBufferBuilder builder, Offset<AdultChildInfo> ChildOffset) { builder.AddOffset(1, ChildOffset.Value, 0); }
  public static Offset<TestChildReply> EndTestChildReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TestChildReply>(o);
  }
};

/// <summary>
/// Request table whose only field is a ushort at index 0.
/// </summary>
public struct TimeCardGetInfo : IFlatbufferObject
{
  private Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TimeCardGetInfo GetRootAsTimeCardGetInfo(FlatBuffers.ByteBuffer _bb) { return GetRootAsTimeCardGetInfo(_bb, new TimeCardGetInfo()); }
  public static TimeCardGetInfo GetRootAsTimeCardGetInfo(FlatBuffers.ByteBuffer _bb, TimeCardGetInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TimeCardGetInfo __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Absent and zero both read as 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<TimeCardGetInfo> CreateTimeCardGetInfo(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    TimeCardGetInfo.AddReserved(builder, Reserved);
    return TimeCardGetInfo.EndTimeCardGetInfo(builder);
  }

  public static void StartTimeCardGetInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<TimeCardGetInfo> EndTimeCardGetInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TimeCardGetInfo>(o);
  }
};

/// <summary>
/// Reply table with a return code and a vector of TimeCardInfo tables.
/// </summary>
public struct TimeCardGetInfoReply : IFlatbufferObject
{
  private Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TimeCardGetInfoReply GetRootAsTimeCardGetInfoReply(FlatBuffers.ByteBuffer _bb) { return GetRootAsTimeCardGetInfoReply(_bb, new TimeCardGetInfoReply()); }
  public static TimeCardGetInfoReply GetRootAsTimeCardGetInfoReply(FlatBuffers.ByteBuffer _bb, TimeCardGetInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TimeCardGetInfoReply __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Element j is found 4 × j bytes past the vector start and then followed to its table; valid j
  /// runs from 0 to CardsLength - 1.
  /// </summary>
  public TimeCardInfo? Cards(int j) { int o = __p.__offset(6); return o != 0 ? (TimeCardInfo?)(new TimeCardInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// An absent Cards field and an empty vector both give 0.
  /// </summary>
  public int CardsLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<TimeCardGetInfoReply> CreateTimeCardGetInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset CardsOffset = default(VectorOffset)) {
    // Build the cards with CreateTimeCardInfo, then CreateCardsVector, before this call; the reply
    // table is then written around the finished vector.
    builder.StartObject(2);
    TimeCardGetInfoReply.AddCards(builder, CardsOffset);
    TimeCardGetInfoReply.AddRetCode(builder, RetCode);
    return TimeCardGetInfoReply.EndTimeCardGetInfoReply(builder);
  }

  public static void StartTimeCardGetInfoReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddCards(FlatBufferBuilder builder, VectorOffset CardsOffset) { builder.AddOffset(1, CardsOffset.Value, 0); }
  /// <summary>
  /// Reverse iteration keeps the array order in the finished buffer, for example data[0] is what
  /// Cards(0) returns.
  /// </summary>
  public static VectorOffset CreateCardsVector(FlatBufferBuilder builder, Offset<TimeCardInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static VectorOffset CreateCardsVectorBlock(FlatBufferBuilder builder, Offset<TimeCardInfo>[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  /// <summary>
  /// Pair with builder.EndVector after adding numElems TimeCardInfo offsets in reverse.
  /// </summary>
  public static void StartCardsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<TimeCardGetInfoReply> EndTimeCardGetInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TimeCardGetInfoReply>(o);
  }
};

/// <summary>
/// Table holding a ushort at index 0 and a ulong at index 1.
/// </summary>
public struct TimeCardInfo : IFlatbufferObject
{
  private Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TimeCardInfo GetRootAsTimeCardInfo(FlatBuffers.ByteBuffer _bb) { return GetRootAsTimeCardInfo(_bb, new TimeCardInfo()); }
  public static TimeCardInfo GetRootAsTimeCardInfo(FlatBuffers.ByteBuffer _bb, TimeCardInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TimeCardInfo __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort CardType { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Vtable offset 6 is field index 1, matching AddValidTime; reads 0 when absent.
  /// </summary>
  public ulong ValidTime { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<TimeCardInfo> CreateTimeCardInfo(FlatBufferBuilder builder,
      ushort CardType = 0,
      ulong ValidTime = 0) {
    builder.StartObject(2);
    // The 8-byte ulong is added before the 2-byte ushort so that it sits aligned with less
    // padding; the slot numbers, not the call order, decide which getter sees which value.
    TimeCardInfo.AddValidTime(builder, ValidTime);
    TimeCardInfo.AddCardType(builder, CardType);
    return TimeCardInfo.EndTimeCardInfo(builder);
  }

  public static void StartTimeCardInfo(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddCardType(FlatBufferBuilder builder, ushort CardType) { builder.AddUshort(0, CardType, 0); }
  public static void AddValidTime(FlatBufferBuilder builder, ulong ValidTime) { builder.AddUlong(1, ValidTime, 0); }
  public static Offset<TimeCardInfo> EndTimeCardInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TimeCardInfo>(o);
  }
};

/// <summary>
/// Request table carrying one uint at field index 0.
/// </summary>
public struct TitleActive : IFlatbufferObject
{
  private Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TitleActive GetRootAsTitleActive(FlatBuffers.ByteBuffer _bb) { return GetRootAsTitleActive(_bb, new TitleActive()); }
  public static TitleActive GetRootAsTitleActive(FlatBuffers.ByteBuffer _bb, TitleActive obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TitleActive __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Reads 0 when the field is absent or when 0 was written, because the default is not stored.
  /// </summary>
  public uint ItemID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<TitleActive> CreateTitleActive(FlatBufferBuilder builder,
      uint ItemID = 0) {
    // Single field, so StartObject gets 1 and EndTitleActive returns the typed offset.
    builder.StartObject(1);
    TitleActive.AddItemID(builder, ItemID);
    return TitleActive.EndTitleActive(builder);
  }

  public static void StartTitleActive(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddItemID(FlatBufferBuilder builder, uint ItemID) { builder.AddUint(0, ItemID, 0); }
  public static Offset<TitleActive> EndTitleActive(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TitleActive>(o);
  }
};

/// <summary>
/// Reply table with a return code, an optional TitleItemInfo sub-table and a uint.
/// </summary>
public struct TitleActiveReply : IFlatbufferObject
{
  private Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TitleActiveReply GetRootAsTitleActiveReply(FlatBuffers.ByteBuffer _bb) { return GetRootAsTitleActiveReply(_bb, new TitleActiveReply()); }
  public static TitleActiveReply GetRootAsTitleActiveReply(FlatBuffers.ByteBuffer _bb, TitleActiveReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TitleActiveReply __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Follows the stored relative offset into the same buffer, or returns null when field index 1
  /// was not written.
  /// </summary>
  public TitleItemInfo? TitleItem { get { int o = __p.__offset(6); return o != 0 ? (TitleItemInfo?)(new TitleItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// Vtable offset 8 is field index 2, the slot AddTitle writes.
  /// </summary>
  public uint Title { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<TitleActiveReply> CreateTitleActiveReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<TitleItemInfo> TitleItemOffset = default(Offset<TitleItemInfo>),
      uint Title = 0) {
    // All three fields are 4 bytes wide, so the add order has no effect on padding; the
    // TitleItemInfo table must already be finished before this StartObject.
    builder.StartObject(3);
    TitleActiveReply.AddTitle(builder, Title);
    TitleActiveReply.AddTitleItem(builder, TitleItemOffset);
    TitleActiveReply.AddRetCode(builder, RetCode);
    return TitleActiveReply.EndTitleActiveReply(builder);
  }

  public static void StartTitleActiveReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddTitleItem(FlatBufferBuilder builder, Offset<TitleItemInfo> TitleItemOffset) { builder.AddOffset(1, TitleItemOffset.Value, 0); }
  /// <summary>
  /// Passing 0 stores nothing, and Title still reads back as 0.
  /// </summary>
  public static void AddTitle(FlatBufferBuilder builder, uint Title) { builder.AddUint(2, Title, 0); }
  public static Offset<TitleActiveReply> EndTitleActiveReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TitleActiveReply>(o);
  }
};


}
