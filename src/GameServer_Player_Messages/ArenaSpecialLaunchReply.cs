/*
 * Reads and builds the reply table for a special arena launch: a uint result code in slot 0 and an
 * optional ItemInfo table in slot 1. Item returns a new ItemInfo view over the same ByteBuffer, so
 * it reflects that buffer's current contents.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1808 to ArenaSpecialLaunch.
public struct ArenaSpecialLaunchReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaSpecialLaunchReply GetRootAsArenaSpecialLaunchReply(ByteBuffer _bb) { return GetRootAsArenaSpecialLaunchReply(_bb, new ArenaSpecialLaunchReply()); }
  public static ArenaSpecialLaunchReply GetRootAsArenaSpecialLaunchReply(ByteBuffer _bb, ArenaSpecialLaunchReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaSpecialLaunchReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Returns null when slot 1 is missing. Otherwise it follows the relative offset stored in the
  /// field to reach the ItemInfo table.
  /// </summary>
  public ItemInfo? Item { get { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<ArenaSpecialLaunchReply> CreateArenaSpecialLaunchReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>)) {
    // ItemOffset must come from an ItemInfo already finished on this builder before StartObject,
    // because the builder does not allow one table to be built while another is open.
    builder.StartObject(2);
    ArenaSpecialLaunchReply.AddItem(builder, ItemOffset);
    ArenaSpecialLaunchReply.AddRetCode(builder, RetCode);
    return ArenaSpecialLaunchReply.EndArenaSpecialLaunchReply(builder);
  }

  public static void StartArenaSpecialLaunchReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(1, ItemOffset.Value, 0); }
  public static Offset<ArenaSpecialLaunchReply> EndArenaSpecialLaunchReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaSpecialLaunchReply>(o);
  }
};

}
