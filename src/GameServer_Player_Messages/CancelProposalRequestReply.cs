/*
 * Holds the reply to a cancel-proposal request: a 32-bit RetCode plus two optional nested tables,
 * AdultChildInfo and ItemInfo. A sender must finish both nested tables in the builder before
 * StartObject, then pass their offsets to Create or the Add methods. A reader gets each nested
 * table as a view into the same ByteBuffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1359 to CancelProposalRequest.
public struct CancelProposalRequestReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CancelProposalRequestReply GetRootAsCancelProposalRequestReply(ByteBuffer _bb) { return GetRootAsCancelProposalRequestReply(_bb, new CancelProposalRequestReply()); }
  public static CancelProposalRequestReply GetRootAsCancelProposalRequestReply(ByteBuffer _bb, CancelProposalRequestReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CancelProposalRequestReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// __indirect follows the stored relative offset to the nested table. A missing field gives null
  /// rather than an empty AdultChildInfo, so callers must check HasValue.
  /// </summary>
  public AdultChildInfo? Child { get { int o = __p.__offset(6); return o != 0 ? (AdultChildInfo?)(new AdultChildInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ItemInfo? ItemReturn { get { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<CancelProposalRequestReply> CreateCancelProposalRequestReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<AdultChildInfo> ChildOffset = default(Offset<AdultChildInfo>),
      Offset<ItemInfo> ItemReturnOffset = default(Offset<ItemInfo>)) {
    builder.StartObject(3);
    // Each Add call names its own slot, so the order here only decides byte layout, not which
    // field a value lands in.
    CancelProposalRequestReply.AddItemReturn(builder, ItemReturnOffset);
    CancelProposalRequestReply.AddChild(builder, ChildOffset);
    CancelProposalRequestReply.AddRetCode(builder, RetCode);
    return CancelProposalRequestReply.EndCancelProposalRequestReply(builder);
  }

  public static void StartCancelProposalRequestReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  /// <summary>
  /// A default Offset has Value 0, equal to the default argument, so the field is omitted and Child
  /// reads back as null.
  /// </summary>
  public static void AddChild(FlatBufferBuilder builder, Offset<AdultChildInfo> ChildOffset) { builder.AddOffset(1, ChildOffset.Value, 0); }
  public static void AddItemReturn(FlatBufferBuilder builder, Offset<ItemInfo> ItemReturnOffset) { builder.AddOffset(2, ItemReturnOffset.Value, 0); }
  public static Offset<CancelProposalRequestReply> EndCancelProposalRequestReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CancelProposalRequestReply>(o);
  }
};

}
