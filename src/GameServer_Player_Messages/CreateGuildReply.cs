/*
 * Holds a uint result code in slot 0 and a ulong Diamond value in slot 1 of a FlatBuffers table.
 * It is decoded after GetRootAsCreateGuildReply and built with CreateCreateGuildReply or with
 * Start, Add and End calls.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1701 to CreateGuild.
public struct CreateGuildReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CreateGuildReply GetRootAsCreateGuildReply(ByteBuffer _bb) { return GetRootAsCreateGuildReply(_bb, new CreateGuildReply()); }
  public static CreateGuildReply GetRootAsCreateGuildReply(ByteBuffer _bb, CreateGuildReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CreateGuildReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Read as 8 bytes. A reply built with Diamond 0 omits the field and reads back as 0, so zero and
  /// absent cannot be told apart.
  /// </summary>
  public ulong Diamond { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<CreateGuildReply> CreateCreateGuildReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong Diamond = 0) {
    builder.StartObject(2);
    // The ulong is added before the uint so the builder has less alignment padding to insert.
    CreateGuildReply.AddDiamond(builder, Diamond);
    CreateGuildReply.AddRetCode(builder, RetCode);
    return CreateGuildReply.EndCreateGuildReply(builder);
  }

  public static void StartCreateGuildReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddDiamond(FlatBufferBuilder builder, ulong Diamond) { builder.AddUlong(1, Diamond, 0); }
  public static Offset<CreateGuildReply> EndCreateGuildReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CreateGuildReply>(o);
  }
};

}
