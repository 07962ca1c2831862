/*
 * A reply table carrying a 32-bit return code, an optional nested BossInfo table and two 64-bit
 * amounts named Wealth and Diamond. A reader gets each field from the vtable on demand, with 0 or
 * null for fields not stored. A writer must finish the BossInfo table before starting this one,
 * then add the fields and end the object on the same builder.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct OpenGuildBossReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static OpenGuildBossReply GetRootAsOpenGuildBossReply(ByteBuffer _bb) { return GetRootAsOpenGuildBossReply(_bb, new OpenGuildBossReply()); }
  public static OpenGuildBossReply GetRootAsOpenGuildBossReply(ByteBuffer _bb, OpenGuildBossReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public OpenGuildBossReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// __indirect turns the stored relative offset into the BossInfo table's absolute position, and
  /// the returned struct reads from the same ByteBuffer reference as this reply.
  /// </summary>
  public BossInfo? Boss { get { int o = __p.__offset(6); return o != 0 ? (BossInfo?)(new BossInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ulong Wealth { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong Diamond { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<OpenGuildBossReply> CreateOpenGuildBossReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<BossInfo> BossOffset = default(Offset<BossInfo>),
      ulong Wealth = 0,
      ulong Diamond = 0) {
    builder.StartObject(4);
    // Fields are added by size: the two 8-byte amounts first, then the 4-byte offset and return
    // code, which keeps alignment padding low. Leaving BossOffset at its default value of 0 omits
    // the Boss field, so Boss reads as null.
    OpenGuildBossReply.AddDiamond(builder, Diamond);
    OpenGuildBossReply.AddWealth(builder, Wealth);
    OpenGuildBossReply.AddBoss(builder, BossOffset);
    OpenGuildBossReply.AddRetCode(builder, RetCode);
    return OpenGuildBossReply.EndOpenGuildBossReply(builder);
  }

  public static void StartOpenGuildBossReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddBoss(FlatBufferBuilder builder, Offset<BossInfo> BossOffset) { builder.AddOffset(1, BossOffset.Value, 0); }
  public static void AddWealth(FlatBufferBuilder builder, ulong Wealth) { builder.AddUlong(2, Wealth, 0); }
  /// <summary>
  /// Diamond is field id 3, so readers find it at vtable slot 10 (4 + 2 × 3).
  /// </summary>
  public static void AddDiamond(FlatBufferBuilder builder, ulong Diamond) { builder.AddUlong(3, Diamond, 0); }
  public static Offset<OpenGuildBossReply> EndOpenGuildBossReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<OpenGuildBossReply>(o);
  }
}


}
