using FlatBuffers;

namespace GameServer_Player_Messages 
{

/// <summary>
/// 行会成员简要信息
/// </summary>
public struct GuildMemberBriefInfo : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GuildMemberBriefInfo GetRootAsGuildMemberBriefInfo(FlatBuffers.ByteBuffer _bb) { return GetRootAsGuildMemberBriefInfo(_bb, new GuildMemberBriefInfo()); }
  public static GuildMemberBriefInfo GetRootAsGuildMemberBriefInfo(FlatBuffers.ByteBuffer _bb, GuildMemberBriefInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GuildMemberBriefInfo __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string Nickname { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public System.Nullable<Span<byte>> GetNicknameBytes() { return __p.__vector_as_span(6); }
#else
  public System.Nullable<System.ArraySegment<byte>> GetNicknameBytes() { return __p.__vector_as_arraysegment(6); }
#endif
  public byte[] GetNicknameArray() { return __p.__vector_as_array<byte>(6); }
  public ushort Title { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static FlatBuffers.Offset<GuildMemberBriefInfo> CreateGuildMemberBriefInfo(FlatBuffers.FlatBufferBuilder builder,
      uint PlayerID = 0,
      StringOffset NicknameOffset = default(StringOffset),
      ushort Title = 0) {
    builder.StartObject(3);
    GuildMemberBriefInfo.AddNickname(builder, NicknameOffset);
    GuildMemberBriefInfo.AddPlayerID(builder, PlayerID);
    GuildMemberBriefInfo.AddTitle(builder, Title);
    return GuildMemberBriefInfo.EndGuildMemberBriefInfo(builder);
  }

  public static void StartGuildMemberBriefInfo(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddPlayerID(FlatBuffers.FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static void AddNickname(FlatBuffers.FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(1, NicknameOffset.Value, 0); }
  public static void AddTitle(FlatBuffers.FlatBufferBuilder builder, ushort Title) { builder.AddUshort(2, Title, 0); }
  public static FlatBuffers.Offset<GuildMemberBriefInfo> EndGuildMemberBriefInfo(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<GuildMemberBriefInfo>(o);
  }
};


}
