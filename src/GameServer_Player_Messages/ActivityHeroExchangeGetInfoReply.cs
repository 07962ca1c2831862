/*
 * Reads and builds the FlatBuffers table of the hero exchange info reply, which carries a return
 * code and the close and open times. A reader binds to a ByteBuffer with GetRootAs and looks each
 * field up on every access. A writer calls Create, or calls Start, the Add calls and End on one
 * FlatBufferBuilder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x3130 to ActivityHeroExchangeGetInfo.
public struct ActivityHeroExchangeGetInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ActivityHeroExchangeGetInfoReply GetRootAsActivityHeroExchangeGetInfoReply(ByteBuffer _bb) { return GetRootAsActivityHeroExchangeGetInfoReply(_bb, new ActivityHeroExchangeGetInfoReply()); }
  /// <summary>
  /// The root is a 4-byte offset at the buffer's current Position, and adding Position to it gives
  /// the table's absolute start.
  /// </summary>
  public static ActivityHeroExchangeGetInfoReply GetRootAsActivityHeroExchangeGetInfoReply(ByteBuffer _bb, ActivityHeroExchangeGetInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ActivityHeroExchangeGetInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable slot 4 is field 0, and an absent field reads as 0, so a stored 0 and a missing field
  /// look the same.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong CloseTime { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong OpenTime { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<ActivityHeroExchangeGetInfoReply> CreateActivityHeroExchangeGetInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong CloseTime = 0,
      ulong OpenTime = 0) {
    // The 8-byte times go in before RetCode to cut padding, and the slot indices, not the Add
    // order, decide where each field lands.
    builder.StartObject(3);
    ActivityHeroExchangeGetInfoReply.AddOpenTime(builder, OpenTime);
    ActivityHeroExchangeGetInfoReply.AddCloseTime(builder, CloseTime);
    ActivityHeroExchangeGetInfoReply.AddRetCode(builder, RetCode);
    return ActivityHeroExchangeGetInfoReply.EndActivityHeroExchangeGetInfoReply(builder);
  }

  public static void StartActivityHeroExchangeGetInfoReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  /// <summary>
  /// The builder skips a value equal to the default 0, so a RetCode of 0 takes no space and still
  /// reads back as 0.
  /// </summary>
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddCloseTime(FlatBufferBuilder builder, ulong CloseTime) { builder.AddUlong(1, CloseTime, 0); }
  public static void AddOpenTime(FlatBufferBuilder builder, ulong OpenTime) { builder.AddUlong(2, OpenTime, 0); }
  public static Offset<ActivityHeroExchangeGetInfoReply> EndActivityHeroExchangeGetInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ActivityHeroExchangeGetInfoReply>(o);
  }
};

}
