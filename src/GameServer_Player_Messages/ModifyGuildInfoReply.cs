/*
 * Reads and writes a FlatBuffers table that holds a reply's 32-bit return code and an optional
 * nested GuildInfo table. Readers call GetRootAsModifyGuildInfoReply on a finished buffer and read
 * each field on demand. Writers build the GuildInfo table first, then either call
 * CreateModifyGuildInfoReply or call Start, the Add methods and End, in that order, on the same
 * builder.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct ModifyGuildInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ModifyGuildInfoReply GetRootAsModifyGuildInfoReply(ByteBuffer _bb) { return GetRootAsModifyGuildInfoReply(_bb, new ModifyGuildInfoReply()); }
  /// <summary>
  /// The root table sits at the 32-bit offset stored at the buffer's current Position plus that
  /// Position; for example, Position 0 holding 12 puts the table at byte 12.
  /// </summary>
  public static ModifyGuildInfoReply GetRootAsModifyGuildInfoReply(ByteBuffer _bb, ModifyGuildInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ModifyGuildInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// If the Guild field is absent from the vtable, this returns null; otherwise __indirect follows
  /// the stored relative offset to the nested table, which is read from this same buffer.
  /// </summary>
  public GuildInfo? Guild { get { int o = __p.__offset(6); return o != 0 ? (GuildInfo?)(new GuildInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<ModifyGuildInfoReply> CreateModifyGuildInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<GuildInfo> GuildOffset = default(Offset<GuildInfo>)) {
    builder.StartObject(2);
    ModifyGuildInfoReply.AddGuild(builder, GuildOffset);
    ModifyGuildInfoReply.AddRetCode(builder, RetCode);
    return ModifyGuildInfoReply.EndModifyGuildInfoReply(builder);
  }

  public static void StartModifyGuildInfoReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddGuild(FlatBufferBuilder builder, Offset<GuildInfo> GuildOffset) { builder.AddOffset(1, GuildOffset.Value, 0); }
  public static Offset<ModifyGuildInfoReply> EndModifyGuildInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ModifyGuildInfoReply>(o);
  }
}


}
