/*
 * Reads and builds a seven-field table combining two nested tables, ChildInfo and
 * OperationColdingInfo, with ulong Exp and LastVisit and ushort Level, LevelLimit and Visit. The
 * nested tables are stored by offset, so a writer finishes both before StartBabyChildInfo and
 * passes their offsets. A reader gets null from Child or OperationInfo when the field was not
 * written. Numeric fields left at 0 are omitted by the builder and read back as 0.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from GetPlayerAllBabyChildReply.Children, TrainChildReply.Children.
public struct BabyChildInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BabyChildInfo GetRootAsBabyChildInfo(ByteBuffer _bb) { return GetRootAsBabyChildInfo(_bb, new BabyChildInfo()); }
  public static BabyChildInfo GetRootAsBabyChildInfo(ByteBuffer _bb, BabyChildInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public BabyChildInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// __indirect turns the relative offset stored at the field into the nested table's absolute
  /// position; the returned ChildInfo shares this struct's ByteBuffer.
  /// </summary>
  public ChildInfo? Child { get { int o = __p.__offset(4); return o != 0 ? (ChildInfo?)(new ChildInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ulong Exp { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort Level { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public OperationColdingInfo? OperationInfo { get { int o = __p.__offset(10); return o != 0 ? (OperationColdingInfo?)(new OperationColdingInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ushort LevelLimit { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Visit { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// LastVisit is slot 6, read at vtable offset 16 = 4 + 2 × 6.
  /// </summary>
  public ulong LastVisit { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<BabyChildInfo> CreateBabyChildInfo(FlatBufferBuilder builder,
      Offset<ChildInfo> ChildOffset = default(Offset<ChildInfo>),
      ulong Exp = 0,
      ushort Level = 0,
      Offset<OperationColdingInfo> OperationInfoOffset = default(Offset<OperationColdingInfo>),
      ushort LevelLimit = 0,
      ushort Visit = 0,
      ulong LastVisit = 0) {
    // The add order runs widest first: the ulongs, then the two offsets, then the three ushorts,
    // which keeps padding down. For example, Level is added last yet still lands in slot 2 and is
    // read at offset 8.
    builder.StartObject(7);
    BabyChildInfo.AddLastVisit(builder, LastVisit);
    BabyChildInfo.AddExp(builder, Exp);
    BabyChildInfo.AddOperationInfo(builder, OperationInfoOffset);
    BabyChildInfo.AddChild(builder, ChildOffset);
    BabyChildInfo.AddVisit(builder, Visit);
    BabyChildInfo.AddLevelLimit(builder, LevelLimit);
    BabyChildInfo.AddLevel(builder, Level);
    return BabyChildInfo.EndBabyChildInfo(builder);
  }

  public static void StartBabyChildInfo(FlatBufferBuilder builder) { builder.StartObject(7); }
  public static void AddChild(FlatBufferBuilder builder, Offset<ChildInfo> ChildOffset) { builder.AddOffset(0, ChildOffset.Value, 0); }
  public static void AddExp(FlatBufferBuilder builder, ulong Exp) { builder.AddUlong(1, Exp, 0); }
  public static void AddLevel(FlatBufferBuilder builder, ushort Level) { builder.AddUshort(2, Level, 0); }
  /// <summary>
  /// OperationInfo is slot 3, so a default Offset with Value 0 is skipped, and the getter at vtable
  /// offset 10 returns null.
  /// </summary>
  public static void AddOperationInfo(FlatBufferBuilder builder, Offset<OperationColdingInfo> OperationInfoOffset) { builder.AddOffset(3, OperationInfoOffset.Value, 0); }
  public static void AddLevelLimit(FlatBufferBuilder builder, ushort LevelLimit) { builder.AddUshort(4, LevelLimit, 0); }
  public static void AddVisit(FlatBufferBuilder builder, ushort Visit) { builder.AddUshort(5, Visit, 0); }
  public static void AddLastVisit(FlatBufferBuilder builder, ulong LastVisit) { builder.AddUlong(6, LastVisit, 0); }
  public static Offset<BabyChildInfo> EndBabyChildInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<BabyChildInfo>(o);
  }
};

}
