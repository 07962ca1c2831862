/*
 * Reads and builds a reply carrying a vector of GuildMemberDetailInfo tables. Each member table is
 * finished first, their offsets are collected into a vector, and that vector's offset fills the
 * only slot of this table. Readers pair MembersLength with Members(j).
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1703 to ListGuildMember.
public struct ListGuildMemberReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ListGuildMemberReply GetRootAsListGuildMemberReply(ByteBuffer _bb) { return GetRootAsListGuildMemberReply(_bb, new ListGuildMemberReply()); }
  public static ListGuildMemberReply GetRootAsListGuildMemberReply(ByteBuffer _bb, ListGuildMemberReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ListGuildMemberReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// The returned GuildMemberDetailInfo is a struct view over the same ByteBuffer, so its getters
  /// read from this buffer and are valid only while that buffer is unchanged.
  /// </summary>
  public GuildMemberDetailInfo? Members(int j) { int o = __p.__offset(4); return o != 0 ? (GuildMemberDetailInfo?)(new GuildMemberDetailInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int MembersLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<ListGuildMemberReply> CreateListGuildMemberReply(FlatBufferBuilder builder,
      VectorOffset MembersOffset = default(VectorOffset)) {
    builder.StartObject(1);
    ListGuildMemberReply.AddMembers(builder, MembersOffset);
    return ListGuildMemberReply.EndListGuildMemberReply(builder);
  }

  public static void StartListGuildMemberReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddMembers(FlatBufferBuilder builder, VectorOffset MembersOffset) { builder.AddOffset(0, MembersOffset.Value, 0); }
  public static VectorOffset CreateMembersVector(FlatBufferBuilder builder, Offset<GuildMemberDetailInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// When StartMembersVector is used instead of CreateMembersVector, the caller adds each member
  /// offset itself, last member first. The caller then calls builder.EndVector to get the offset
  /// for AddMembers.
  /// </summary>
  public static void StartMembersVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<ListGuildMemberReply> EndListGuildMemberReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ListGuildMemberReply>(o);
  }
};

}
