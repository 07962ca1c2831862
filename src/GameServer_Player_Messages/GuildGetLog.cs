/*
 * Wraps the guild log request, a one-field table whose only content is the Reserved number. It is
 * built with CreateGuildGetLog, or with StartGuildGetLog, AddReserved and EndGuildGetLog in that
 * order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0740, sent by AG_TcpManager.SendGuildGetLog.
public struct GuildGetLog : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GuildGetLog GetRootAsGuildGetLog(ByteBuffer _bb) { return GetRootAsGuildGetLog(_bb, new GuildGetLog()); }
  public static GuildGetLog GetRootAsGuildGetLog(ByteBuffer _bb, GuildGetLog obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GuildGetLog __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GuildGetLog> CreateGuildGetLog(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GuildGetLog.AddReserved(builder, Reserved);
    return GuildGetLog.EndGuildGetLog(builder);
  }

  public static void StartGuildGetLog(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// With a default of 0 the builder skips the field when Reserved is 0. The finished table then
  /// has no stored fields, and Reserved still reads back as 0.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GuildGetLog> EndGuildGetLog(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GuildGetLog>(o);
  }
};

}
