using FlatBuffers;

namespace GameServer_Player_Messages 
{

/// <summary>
/// 行会成员详细信息
/// </summary>
public struct GuildMemberDetailInfo : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GuildMemberDetailInfo GetRootAsGuildMemberDetailInfo(FlatBuffers.ByteBuffer _bb) { return GetRootAsGuildMemberDetailInfo(_bb, new GuildMemberDetailInfo()); }
  public static GuildMemberDetailInfo GetRootAsGuildMemberDetailInfo(FlatBuffers.ByteBuffer _bb, GuildMemberDetailInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GuildMemberDetailInfo __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string Nickname { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public System.Nullable<Span<byte>> GetNicknameBytes() { return __p.__vector_as_span(6); }
#else
  public System.Nullable<System.ArraySegment<byte>> GetNicknameBytes() { return __p.__vector_as_arraysegment(6); }
#endif
  public byte[] GetNicknameArray() { return __p.__vector_as_array<byte>(6); }
  public string Avatar { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public System.Nullable<Span<byte>> GetAvatarBytes() { return __p.__vector_as_span(8); }
#else
  public System.Nullable<System.ArraySegment<byte>> GetAvatarBytes() { return __p.__vector_as_arraysegment(8); }
#endif
  public byte[] GetAvatarArray() { return __p.__vector_as_array<byte>(8); }
  public ushort Title { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Level { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong Force { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ScoreInfo? Score { get { int o = __p.__offset(16); return o != 0 ? (ScoreInfo?)(new ScoreInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ulong LastLogin { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong LastBuild { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static FlatBuffers.Offset<GuildMemberDetailInfo> CreateGuildMemberDetailInfo(FlatBuffers.FlatBufferBuilder builder,
      uint PlayerID = 0,
      StringOffset NicknameOffset = default(StringOffset),
      StringOffset AvatarOffset = default(StringOffset),
      ushort Title = 0,
      ushort Level = 0,
      ulong Force = 0,
      Offset<ScoreInfo> ScoreOffset = default(Offset<ScoreInfo>),
      ulong LastLogin = 0,
      ulong LastBuild = 0) {
    builder.StartObject(9);
    GuildMemberDetailInfo.AddLastBuild(builder, LastBuild);
    GuildMemberDetailInfo.AddLastLogin(builder, LastLogin);
    GuildMemberDetailInfo.AddForce(builder, Force);
    GuildMemberDetailInfo.AddScore(builder, ScoreOffset);
    GuildMemberDetailInfo.AddAvatar(builder, AvatarOffset);
    GuildMemberDetailInfo.AddNickname(builder, NicknameOffset);
    GuildMemberDetailInfo.AddPlayerID(builder, PlayerID);
    GuildMemberDetailInfo.AddLevel(builder, Level);
    GuildMemberDetailInfo.AddTitle(builder, Title);
    return GuildMemberDetailInfo.EndGuildMemberDetailInfo(builder);
  }

  public static void StartGuildMemberDetailInfo(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(9); }
  public static void AddPlayerID(FlatBuffers.FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static void AddNickname(FlatBuffers.FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(1, NicknameOffset.Value, 0); }
  public static void AddAvatar(FlatBuffers.FlatBufferBuilder builder, StringOffset AvatarOffset) { builder.AddOffset(2, AvatarOffset.Value, 0); }
  public static void AddTitle(FlatBuffers.FlatBufferBuilder builder, ushort Title) { builder.AddUshort(3, Title, 0); }
  public static void AddLevel(FlatBuffers.FlatBufferBuilder builder, ushort Level) { builder.AddUshort(4, Level, 0); }
  public static void AddForce(FlatBuffers.FlatBufferBuilder builder, ulong Force) { builder.AddUlong(5, Force, 0); }
  public static void AddScore(FlatBuffers.FlatBufferBuilder builder, Offset<ScoreInfo> ScoreOffset) { builder.AddOffset(6, ScoreOffset.Value, 0); }
  public static void AddLastLogin(FlatBuffers.FlatBufferBuilder builder, ulong LastLogin) { builder.AddUlong(7, LastLogin, 0); }
  public static void AddLastBuild(FlatBuffers.FlatBufferBuilder builder, ulong LastBuild) { builder.AddUlong(8, LastBuild, 0); }
  public static FlatBuffers.Offset<GuildMemberDetailInfo> EndGuildMemberDetailInfo(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<GuildMemberDetailInfo>(o);
  }
};


}
