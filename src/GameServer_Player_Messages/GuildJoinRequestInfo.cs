using FlatBuffers;

namespace GameServer_Player_Messages 
{

/// <summary>
/// 行会加入请求信息
/// </summary>
public struct GuildJoinRequestInfo : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GuildJoinRequestInfo GetRootAsGuildJoinRequestInfo(FlatBuffers.ByteBuffer _bb) { return GetRootAsGuildJoinRequestInfo(_bb, new GuildJoinRequestInfo()); }
  public static GuildJoinRequestInfo GetRootAsGuildJoinRequestInfo(FlatBuffers.ByteBuffer _bb, GuildJoinRequestInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GuildJoinRequestInfo __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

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
  public ushort Level { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong Force { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static FlatBuffers.Offset<GuildJoinRequestInfo> CreateGuildJoinRequestInfo(FlatBuffers.FlatBufferBuilder builder,
      uint PlayerID = 0,
      StringOffset NicknameOffset = default(StringOffset),
      StringOffset AvatarOffset = default(StringOffset),
      ushort Level = 0,
      ulong Force = 0) {
    builder.StartObject(5);
    GuildJoinRequestInfo.AddForce(builder, Force);
    GuildJoinRequestInfo.AddAvatar(builder, AvatarOffset);
    GuildJoinRequestInfo.AddNickname(builder, NicknameOffset);
    GuildJoinRequestInfo.AddPlayerID(builder, PlayerID);
    GuildJoinRequestInfo.AddLevel(builder, Level);
    return GuildJoinRequestInfo.EndGuildJoinRequestInfo(builder);
  }

  public static void StartGuildJoinRequestInfo(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddPlayerID(FlatBuffers.FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static void AddNickname(FlatBuffers.FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(1, NicknameOffset.Value, 0); }
  public static void AddAvatar(FlatBuffers.FlatBufferBuilder builder, StringOffset AvatarOffset) { builder.AddOffset(2, AvatarOffset.Value, 0); }
  public static void AddLevel(FlatBuffers.FlatBufferBuilder builder, ushort Level) { builder.AddUshort(3, Level, 0); }
  public static void AddForce(FlatBuffers.FlatBufferBuilder builder, ulong Force) { builder.AddUlong(4, Force, 0); }
  public static FlatBuffers.Offset<GuildJoinRequestInfo> EndGuildJoinRequestInfo(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<GuildJoinRequestInfo>(o);
  }
};


}
