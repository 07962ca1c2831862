/*
 * Wraps a reply table holding RetCode, a nested BossInfo table, and two ushort values, CloseClock
 * and OpenClock, in slots 2 and 3. The BossInfo table is built first, then this table is started
 * and the BossInfo offset added. Readers get null from Boss and 0 from the scalars for any field
 * the writer left out.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1441 to GetBossInfo.
public struct GetBossInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetBossInfoReply GetRootAsGetBossInfoReply(ByteBuffer _bb) { return GetRootAsGetBossInfoReply(_bb, new GetBossInfoReply()); }
  public static GetBossInfoReply GetRootAsGetBossInfoReply(ByteBuffer _bb, GetBossInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetBossInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public BossInfo? Boss { get { int o = __p.__offset(6); return o != 0 ? (BossInfo?)(new BossInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// Slot 2 maps to vtable offset 8, computed as 4 plus 2 per slot, which is why CloseClock asks
  /// for 8 while OpenClock asks for 10.
  /// </summary>
  public ushort CloseClock { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort OpenClock { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetBossInfoReply> CreateGetBossInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<BossInfo> BossOffset = default(Offset<BossInfo>),
      ushort CloseClock = 0,
      ushort OpenClock = 0) {
    // The Boss offset and the 4-byte RetCode go in before the two ushorts so larger fields are
    // placed first. Adding OpenClock before CloseClock only changes their byte positions, not how
    // they are read.
    builder.StartObject(4);
    GetBossInfoReply.AddBoss(builder, BossOffset);
    GetBossInfoReply.AddRetCode(builder, RetCode);
    GetBossInfoReply.AddOpenClock(builder, OpenClock);
    GetBossInfoReply.AddCloseClock(builder, CloseClock);
    return GetBossInfoReply.EndGetBossInfoReply(builder);
  }

  public static void StartGetBossInfoReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddBoss(FlatBufferBuilder builder, Offset<BossInfo> BossOffset) { builder.AddOffset(1, BossOffset.Value, 0); }
  public static void AddCloseClock(FlatBufferBuilder builder, ushort CloseClock) { builder.AddUshort(2, CloseClock, 0); }
  public static void AddOpenClock(FlatBufferBuilder builder, ushort OpenClock) { builder.AddUshort(3, OpenClock, 0); }
  public static Offset<GetBossInfoReply> EndGetBossInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetBossInfoReply>(o);
  }
};

}
