/*
 * Wraps a five-field FlatBuffers reply table: a uint RetCode, a ulong ChildID, a uint
 * TargetPlayerID, a ulong ValidTime and a nested ItemInfo called ItemLeft.
 * GetRootAsRelationChildVisitReply locates the root. The scalar getters return 0 for unset fields,
 * and ItemLeft returns null or a new ItemInfo view on the same buffer. To write one, end the
 * ItemInfo table on the builder first, then pass its offset to CreateRelationChildVisitReply or
 * call the Start, Add and End methods in that order.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct RelationChildVisitReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationChildVisitReply GetRootAsRelationChildVisitReply(ByteBuffer _bb) { return GetRootAsRelationChildVisitReply(_bb, new RelationChildVisitReply()); }
  public static RelationChildVisitReply GetRootAsRelationChildVisitReply(ByteBuffer _bb, RelationChildVisitReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationChildVisitReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// RetCode is a uint here, while other replies in this namespace store it as a ushort, so each
  /// reply's RetCode must be read with its own width.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong ChildID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint TargetPlayerID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 3, at vtable offset 10 (4 + 2 × 3), holds an 8-byte value.
  /// </summary>
  public ulong ValidTime { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// __indirect follows the relative offset stored at the field to reach the ItemInfo table, which
  /// stays in this buffer.
  /// </summary>
  public ItemInfo? ItemLeft { get { int o = __p.__offset(12); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  /// <summary>
  /// The two 8-byte fields go in first, then the 4-byte offset and uints, so values are placed from
  /// largest to smallest and padding stays low. The slot numbers, not this order, fix where readers
  /// find each field.
  /// </summary>
  public static Offset<RelationChildVisitReply> CreateRelationChildVisitReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong ChildID = 0,
      uint TargetPlayerID = 0,
      ulong ValidTime = 0,
      Offset<ItemInfo> ItemLeftOffset = default(Offset<ItemInfo>)) {
    builder.StartObject(5);
    RelationChildVisitReply.AddValidTime(builder, ValidTime);
    RelationChildVisitReply.AddChildID(builder, ChildID);
    RelationChildVisitReply.AddItemLeft(builder, ItemLeftOffset);
    RelationChildVisitReply.AddTargetPlayerID(builder, TargetPlayerID);
    RelationChildVisitReply.AddRetCode(builder, RetCode);
    return RelationChildVisitReply.EndRelationChildVisitReply(builder);
  }

  public static void StartRelationChildVisitReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddChildID(FlatBufferBuilder builder, ulong ChildID) { builder.AddUlong(1, ChildID, 0); }
  public static void AddTargetPlayerID(FlatBufferBuilder builder, uint TargetPlayerID) { builder.AddUint(2, TargetPlayerID, 0); }
  public static void AddValidTime(FlatBufferBuilder builder, ulong ValidTime) { builder.AddUlong(3, ValidTime, 0); }
  /// <summary>
  /// A default offset has value 0 and matches the default argument, so no ItemLeft is written and
  /// the getter returns null.
  /// </summary>
  public static void AddItemLeft(FlatBufferBuilder builder, Offset<ItemInfo> ItemLeftOffset) { builder.AddOffset(4, ItemLeftOffset.Value, 0); }
  public static Offset<RelationChildVisitReply> EndRelationChildVisitReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationChildVisitReply>(o);
  }
};

};
