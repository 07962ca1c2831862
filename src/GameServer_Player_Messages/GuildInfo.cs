using FlatBuffers;

namespace GameServer_Player_Messages 
{

/// <summary>
/// 行会详情
/// </summary>
public struct GuildInfo : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GuildInfo GetRootAsGuildInfo(FlatBuffers.ByteBuffer _bb) { return GetRootAsGuildInfo(_bb, new GuildInfo()); }
  public static GuildInfo GetRootAsGuildInfo(FlatBuffers.ByteBuffer _bb, GuildInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GuildInfo __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint GuildID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string GuildName { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public System.Nullable<Span<byte>> GetGuildNameBytes() { return __p.__vector_as_span(6); }
#else
  public System.Nullable<System.ArraySegment<byte>> GetGuildNameBytes() { return __p.__vector_as_arraysegment(6); }
#endif
  public byte[] GetGuildNameArray() { return __p.__vector_as_array<byte>(6); }
  public uint PresidentID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string PresidentNickname { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public System.Nullable<Span<byte>> GetPresidentNicknameBytes() { return __p.__vector_as_span(10); }
#else
  public System.Nullable<System.ArraySegment<byte>> GetPresidentNicknameBytes() { return __p.__vector_as_arraysegment(10); }
#endif
  public byte[] GetPresidentNicknameArray() { return __p.__vector_as_array<byte>(10); }
  public string Notice { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public System.Nullable<Span<byte>> GetNoticeBytes() { return __p.__vector_as_span(12); }
#else
  public System.Nullable<System.ArraySegment<byte>> GetNoticeBytes() { return __p.__vector_as_arraysegment(12); }
#endif
  public byte[] GetNoticeArray() { return __p.__vector_as_array<byte>(12); }
  public string Slogan { get { int o = __p.__offset(14); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public System.Nullable<Span<byte>> GetSloganBytes() { return __p.__vector_as_span(14); }
#else
  public System.Nullable<System.ArraySegment<byte>> GetSloganBytes() { return __p.__vector_as_arraysegment(14); }
#endif
  public byte[] GetSloganArray() { return __p.__vector_as_array<byte>(14); }
  public ushort Level { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong Exp { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong Wealth { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong Force { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort Members { get { int o = __p.__offset(24); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort AllowFreeJoin { get { int o = __p.__offset(26); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static FlatBuffers.Offset<GuildInfo> CreateGuildInfo(FlatBuffers.FlatBufferBuilder builder,
      uint GuildID = 0,
      StringOffset GuildNameOffset = default(StringOffset),
      uint PresidentID = 0,
      StringOffset PresidentNicknameOffset = default(StringOffset),
      StringOffset NoticeOffset = default(StringOffset),
      StringOffset SloganOffset = default(StringOffset),
      ushort Level = 0,
      ulong Exp = 0,
      ulong Wealth = 0,
      ulong Force = 0,
      ushort Members = 0,
      ushort AllowFreeJoin = 0) {
    builder.StartObject(12);
    GuildInfo.AddForce(builder, Force);
    GuildInfo.AddWealth(builder, Wealth);
    GuildInfo.AddExp(builder, Exp);
    GuildInfo.AddSlogan(builder, SloganOffset);
    GuildInfo.AddNotice(builder, NoticeOffset);
    GuildInfo.AddPresidentNickname(builder, PresidentNicknameOffset);
    GuildInfo.AddPresidentID(builder, PresidentID);
    GuildInfo.AddGuildName(builder, GuildNameOffset);
    GuildInfo.AddGuildID(builder, GuildID);
    GuildInfo.AddAllowFreeJoin(builder, AllowFreeJoin);
    GuildInfo.AddMembers(builder, Members);
    GuildInfo.AddLevel(builder, Level);
    return GuildInfo.EndGuildInfo(builder);
  }

  public static void StartGuildInfo(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(12); }
  public static void AddGuildID(FlatBuffers.FlatBufferBuilder builder, uint GuildID) { builder.AddUint(0, GuildID, 0); }
  public static void AddGuildName(FlatBuffers.FlatBufferBuilder builder, StringOffset GuildNameOffset) { builder.AddOffset(1, GuildNameOffset.Value, 0); }
  public static void AddPresidentID(FlatBuffers.FlatBufferBuilder builder, uint PresidentID) { builder.AddUint(2, PresidentID, 0); }
  public static void AddPresidentNickname(FlatBuffers.FlatBufferBuilder builder, StringOffset PresidentNicknameOffset) { builder.AddOffset(3, PresidentNicknameOffset.Value, 0); }
  public static void AddNotice(FlatBuffers.FlatBufferBuilder builder, StringOffset NoticeOffset) { builder.AddOffset(4, NoticeOffset.Value, 0); }
  public static void AddSlogan(FlatBuffers.FlatBufferBuilder builder, StringOffset SloganOffset) { builder.AddOffset(5, SloganOffset.Value, 0); }
  public static void AddLevel(FlatBuffers.FlatBufferBuilder builder, ushort Level) { builder.AddUshort(6, Level, 0); }
  public static void AddExp(FlatBuffers.FlatBufferBuilder builder, ulong Exp) { builder.AddUlong(7, Exp, 0); }
  public static void AddWealth(FlatBuffers.FlatBufferBuilder builder, ulong Wealth) { builder.AddUlong(8, Wealth, 0); }
  public static void AddForce(FlatBuffers.FlatBufferBuilder builder, ulong Force) { builder.AddUlong(9, Force, 0); }
  public static void AddMembers(FlatBuffers.FlatBufferBuilder builder, ushort Members) { builder.AddUshort(10, Members, 0); }
  public static void AddAllowFreeJoin(FlatBuffers.FlatBufferBuilder builder, ushort AllowFreeJoin) { builder.AddUshort(11, AllowFreeJoin, 0); }
  public static FlatBuffers.Offset<GuildInfo> EndGuildInfo(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<GuildInfo>(o);
  }
};


}
