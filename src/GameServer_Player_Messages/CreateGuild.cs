/*
 * Describes a guild to create with a GuildName string in slot 0, a Slogan string in slot 1 and a
 * ushort AllowFreeJoin value in slot 2 of a FlatBuffers table. Both strings must be built in the
 * builder before CreateCreateGuild or StartCreateGuild is called. Readers open the buffer with
 * GetRootAsCreateGuild and get null for an unwritten string and 0 for an unwritten ushort.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0701, sent by AG_TcpManager.SendCreateGuild.
public struct CreateGuild : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CreateGuild GetRootAsCreateGuild(ByteBuffer _bb) { return GetRootAsCreateGuild(_bb, new CreateGuild()); }
  public static CreateGuild GetRootAsCreateGuild(ByteBuffer _bb, CreateGuild obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CreateGuild __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public string GuildName { get { int o = __p.__offset(4); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public string Slogan { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ushort AllowFreeJoin { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<CreateGuild> CreateCreateGuild(FlatBufferBuilder builder,
      StringOffset GuildNameOffset = default(StringOffset),
      StringOffset SloganOffset = default(StringOffset),
      ushort AllowFreeJoin = 0) {
    // The two 4-byte string offsets are added before the 2-byte ushort, following the
    // largest-first order. Adding the slogan before the name only changes the add order, not the
    // slots.
    builder.StartObject(3);
    CreateGuild.AddSlogan(builder, SloganOffset);
    CreateGuild.AddGuildName(builder, GuildNameOffset);
    CreateGuild.AddAllowFreeJoin(builder, AllowFreeJoin);
    return CreateGuild.EndCreateGuild(builder);
  }

  public static void StartCreateGuild(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddGuildName(FlatBufferBuilder builder, StringOffset GuildNameOffset) { builder.AddOffset(0, GuildNameOffset.Value, 0); }
  public static void AddSlogan(FlatBufferBuilder builder, StringOffset SloganOffset) { builder.AddOffset(1, SloganOffset.Value, 0); }
  /// <summary>
  /// Passing 0 leaves the field out entirely, and the reader returns 0 for it.
  /// </summary>
  public static void AddAllowFreeJoin(FlatBufferBuilder builder, ushort AllowFreeJoin) { builder.AddUshort(2, AllowFreeJoin, 0); }
  public static Offset<CreateGuild> EndCreateGuild(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CreateGuild>(o);
  }
};

}
