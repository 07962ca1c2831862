/*
 * Reply table holding a return code in slot 0, a nested GuildInfo table in slot 1 and a vector of
 * GuildMemberBriefInfo tables in slot 2. Building it needs the GuildInfo and the member vector
 * finished first, since both are passed in as offsets. Reading goes through GetRoot, then Guild
 * and Members(j), each of which returns null when its slot is absent.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1711 to GetGuildInfo.
public struct GetGuildInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetGuildInfoReply GetRootAsGetGuildInfoReply(ByteBuffer _bb) { return GetRootAsGetGuildInfoReply(_bb, new GetGuildInfoReply()); }
  public static GetGuildInfoReply GetRootAsGetGuildInfoReply(ByteBuffer _bb, GetGuildInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetGuildInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// A nested table is stored as an offset relative to the field's own position, so __indirect adds
  /// the stored value to o + bb_pos to reach the GuildInfo.
  /// </summary>
  public GuildInfo? Guild { get { int o = __p.__offset(6); return o != 0 ? (GuildInfo?)(new GuildInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// Unlike Guild, entries come from the vector's data start plus j*4; j must stay below
  /// MembersLength, as no bounds check is made.
  /// </summary>
  public GuildMemberBriefInfo? Members(int j) { int o = __p.__offset(8); return o != 0 ? (GuildMemberBriefInfo?)(new GuildMemberBriefInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int MembersLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetGuildInfoReply> CreateGetGuildInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<GuildInfo> GuildOffset = default(Offset<GuildInfo>),
      VectorOffset MembersOffset = default(VectorOffset)) {
    builder.StartObject(3);
    // Offset fields are added before the uint RetCode; each Add names its own slot index, so this
    // order does not change which slot a value lands in.
    GetGuildInfoReply.AddMembers(builder, MembersOffset);
    GetGuildInfoReply.AddGuild(builder, GuildOffset);
    GetGuildInfoReply.AddRetCode(builder, RetCode);
    return GetGuildInfoReply.EndGetGuildInfoReply(builder);
  }

  public static void StartGetGuildInfoReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddGuild(FlatBufferBuilder builder, Offset<GuildInfo> GuildOffset) { builder.AddOffset(1, GuildOffset.Value, 0); }
  public static void AddMembers(FlatBufferBuilder builder, VectorOffset MembersOffset) { builder.AddOffset(2, MembersOffset.Value, 0); }
  /// <summary>
  /// Offsets are pushed last-to-first because the builder writes downward; each data[i] must come
  /// from this same builder.
  /// </summary>
  public static VectorOffset CreateMembersVector(FlatBufferBuilder builder, Offset<GuildMemberBriefInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartMembersVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GetGuildInfoReply> EndGetGuildInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetGuildInfoReply>(o);
  }
};

}
