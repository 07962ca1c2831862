/*
 * Reads and writes the server's reply to a marriage request as a FlatBuffers table with a uint
 * return code, an AdultChildInfo table and an ItemInfo table. The two nested tables are stored as
 * offsets and read back as structs over the same buffer. Either may be absent, and then its
 * accessor returns null. Writers must finish both nested tables before starting this one.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

/// <summary>
/// S->C 请求反馈 子女版
/// </summary>
public struct ProposalRequestReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ProposalRequestReply GetRootAsProposalRequestReply(ByteBuffer _bb) { return GetRootAsProposalRequestReply(_bb, new ProposalRequestReply()); }
  public static ProposalRequestReply GetRootAsProposalRequestReply(ByteBuffer _bb, ProposalRequestReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ProposalRequestReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// __indirect follows the 4-byte relative offset stored in the field to the AdultChildInfo table
  /// in the same buffer. If the field is absent, this returns null, so callers must check HasValue
  /// before use.
  /// </summary>
  public AdultChildInfo? Child { get { int o = __p.__offset(6); return o != 0 ? (AdultChildInfo?)(new AdultChildInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ItemInfo? Item { get { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<ProposalRequestReply> CreateProposalRequestReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<AdultChildInfo> ChildOffset = default(Offset<AdultChildInfo>),
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>)) {
    // The Item and Child tables must already be finished in this builder, because a builder can
    // hold only one open object. Their offsets are then written from the highest slot down, ending
    // with RetCode.
    builder.StartObject(3);
    ProposalRequestReply.AddItem(builder, ItemOffset);
    ProposalRequestReply.AddChild(builder, ChildOffset);
    ProposalRequestReply.AddRetCode(builder, RetCode);
    return ProposalRequestReply.EndProposalRequestReply(builder);
  }

  public static void StartProposalRequestReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddChild(FlatBufferBuilder builder, Offset<AdultChildInfo> ChildOffset) { builder.AddOffset(1, ChildOffset.Value, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  public static Offset<ProposalRequestReply> EndProposalRequestReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ProposalRequestReply>(o);
  }
}


}
