/*
 * Carries the reply to a guild member title change: RetCode, PlayerID and a 16-bit Title in slots
 * 0, 1 and 2. Decoding starts at GetRootAsChangeGuildMemberTitleReply, whose result is a small
 * view over the ByteBuffer. Encoding follows the StartObject, Add, EndObject sequence inside one
 * builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1704 to ChangeGuildMemberTitle.
public struct ChangeGuildMemberTitleReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChangeGuildMemberTitleReply GetRootAsChangeGuildMemberTitleReply(ByteBuffer _bb) { return GetRootAsChangeGuildMemberTitleReply(_bb, new ChangeGuildMemberTitleReply()); }
  public static ChangeGuildMemberTitleReply GetRootAsChangeGuildMemberTitleReply(ByteBuffer _bb, ChangeGuildMemberTitleReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChangeGuildMemberTitleReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// RetCode and PlayerID both read 0 when their slot is absent, so a reply carrying only Title
  /// reads 0 for both.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint PlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Title { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ChangeGuildMemberTitleReply> CreateChangeGuildMemberTitleReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      uint PlayerID = 0,
      ushort Title = 0) {
    builder.StartObject(3);
    // The 4-byte fields come first and the 2-byte Title last, which limits alignment padding.
    // EndObject then writes the vtable for whichever slots were set.
    ChangeGuildMemberTitleReply.AddPlayerID(builder, PlayerID);
    ChangeGuildMemberTitleReply.AddRetCode(builder, RetCode);
    ChangeGuildMemberTitleReply.AddTitle(builder, Title);
    return ChangeGuildMemberTitleReply.EndChangeGuildMemberTitleReply(builder);
  }

  public static void StartChangeGuildMemberTitleReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(1, PlayerID, 0); }
  public static void AddTitle(FlatBufferBuilder builder, ushort Title) { builder.AddUshort(2, Title, 0); }
  /// <summary>
  /// EndObject returns the table's offset. The caller passes it to builder.Finish to make this
  /// table the root that GetRoot reads later.
  /// </summary>
  public static Offset<ChangeGuildMemberTitleReply> EndChangeGuildMemberTitleReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChangeGuildMemberTitleReply>(o);
  }
};

}
