/*
 * Reads and writes the server's marriage-approval reply as a FlatBuffers table with five fields: a
 * return code, a remaining item, a child, a vector of reward items and a player. GetRoot stores
 * the table position and buffer in __p, and every accessor resolves its field against them. To
 * write one, first build the nested ItemInfo, AdultChildInfo and PlayerInfo tables and the reward
 * vector. Then use CreateProposalApproveReply or the Start, Add and End calls, and pass the
 * returned offset on.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

/// <summary>
/// S->C 结婚的响应信息
/// </summary>
public struct ProposalApproveReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ProposalApproveReply GetRootAsProposalApproveReply(ByteBuffer _bb) { return GetRootAsProposalApproveReply(_bb, new ProposalApproveReply()); }
  /// <summary>
  /// The four bytes at Position hold the root table's offset relative to Position, and adding the
  /// two gives the table start. For example, Position 0 with a stored 12 puts the table at byte 12.
  /// </summary>
  public static ProposalApproveReply GetRootAsProposalApproveReply(ByteBuffer _bb, ProposalApproveReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ProposalApproveReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// __offset returns 0 when the vtable has no entry for the field. That happens when the writer
  /// skipped a value equal to its default, so the reader returns the same default of 0.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ItemInfo? ItemLeft { get { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public AdultChildInfo? Child { get { int o = __p.__offset(8); return o != 0 ? (AdultChildInfo?)(new AdultChildInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// Each vector element is a 4-byte relative offset, so element j sits j*4 bytes past the vector
  /// start, and __indirect follows it to the ItemInfo table. j must stay below ItemRewardLength.
  /// </summary>
  public ItemInfo? ItemReward(int j) { int o = __p.__offset(10); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ItemRewardLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
  public PlayerInfo? Player { get { int o = __p.__offset(12); return o != 0 ? (PlayerInfo?)(new PlayerInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<ProposalApproveReply> CreateProposalApproveReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<ItemInfo> ItemLeftOffset = default(Offset<ItemInfo>),
      Offset<AdultChildInfo> ChildOffset = default(Offset<AdultChildInfo>),
      VectorOffset ItemRewardOffset = default(VectorOffset),
      Offset<PlayerInfo> PlayerOffset = default(Offset<PlayerInfo>)) {
    // Fields are added from slot 4 down to slot 0. A default offset of 0 or a RetCode of 0 is left
    // out of the table, and the reader then returns null or 0.
    builder.StartObject(5);
    ProposalApproveReply.AddPlayer(builder, PlayerOffset);
    ProposalApproveReply.AddItemReward(builder, ItemRewardOffset);
    ProposalApproveReply.AddChild(builder, ChildOffset);
    ProposalApproveReply.AddItemLeft(builder, ItemLeftOffset);
    ProposalApproveReply.AddRetCode(builder, RetCode);
    return ProposalApproveReply.EndProposalApproveReply(builder);
  }

  public static void StartProposalApproveReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddItemLeft(FlatBufferBuilder builder, Offset<ItemInfo> ItemLeftOffset) { builder.AddOffset(1, ItemLeftOffset.Value, 0); }
  public static void AddChild(FlatBufferBuilder builder, Offset<AdultChildInfo> ChildOffset) { builder.AddOffset(2, ChildOffset.Value, 0); }
  public static void AddItemReward(FlatBufferBuilder builder, VectorOffset ItemRewardOffset) { builder.AddOffset(3, ItemRewardOffset.Value, 0); }
  /// <summary>
  /// The builder writes back to front, so elements are added from the last index down, which leaves
  /// data[0] first in the finished vector.
  /// </summary>
  public static VectorOffset CreateItemRewardVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static VectorOffset CreateItemRewardVectorBlock(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  public static void StartItemRewardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddPlayer(FlatBufferBuilder builder, Offset<PlayerInfo> PlayerOffset) { builder.AddOffset(4, PlayerOffset.Value, 0); }
  public static Offset<ProposalApproveReply> EndProposalApproveReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ProposalApproveReply>(o);
  }
}


}
