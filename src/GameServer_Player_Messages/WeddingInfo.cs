/*
 * Holds an optional AdultChildInfo table and a vector of ItemInfo reward tables. Readers reach
 * both through offsets, and ItemRewardLength bounds ItemReward(j). Builders must finish the child
 * table, each ItemInfo and the reward vector before StartWeddingInfo.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from GetWeddingNotifyReply.Info.
public struct WeddingInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static WeddingInfo GetRootAsWeddingInfo(ByteBuffer _bb) { return GetRootAsWeddingInfo(_bb, new WeddingInfo()); }
  public static WeddingInfo GetRootAsWeddingInfo(ByteBuffer _bb, WeddingInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public WeddingInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Returns null when the sender passed the default offset, because a 0 offset equals the Add
  /// default and is never written.
  /// </summary>
  public AdultChildInfo? Children { get { int o = __p.__offset(4); return o != 0 ? (AdultChildInfo?)(new AdultChildInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// Slot 1 (vtable offset 6) holds the vector offset. Element j's offset sits at vector start + 4j
  /// and __indirect follows it, with no check that j is below ItemRewardLength.
  /// </summary>
  public ItemInfo? ItemReward(int j) { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ItemRewardLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<WeddingInfo> CreateWeddingInfo(FlatBufferBuilder builder,
      Offset<AdultChildInfo> ChildrenOffset = default(Offset<AdultChildInfo>),
      VectorOffset ItemRewardOffset = default(VectorOffset)) {
    builder.StartObject(2);
    WeddingInfo.AddItemReward(builder, ItemRewardOffset);
    WeddingInfo.AddChildren(builder, ChildrenOffset);
    return WeddingInfo.EndWeddingInfo(builder);
  }

  public static void StartWeddingInfo(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddChildren(FlatBufferBuilder builder, Offset<AdultChildInfo> ChildrenOffset) { builder.AddOffset(0, ChildrenOffset.Value, 0); }
  public static void AddItemReward(FlatBufferBuilder builder, VectorOffset ItemRewardOffset) { builder.AddOffset(1, ItemRewardOffset.Value, 0); }
  /// <summary>
  /// Pushes from the last element so that data[0] reads back as ItemReward(0). ItemRewardLength
  /// reads 0 both for an empty vector and for an absent one.
  /// </summary>
  public static VectorOffset CreateItemRewardVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartItemRewardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<WeddingInfo> EndWeddingInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<WeddingInfo>(o);
  }
};

}
