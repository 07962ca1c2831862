/*
 * Request table with one field, GuildID, in slot 0. It is built either in one call to
 * CreateGetGuildInfo or by StartGetGuildInfo, AddGuildID and EndGetGuildInfo in that order, and
 * decoded by GetRootAsGetGuildInfo.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0711, sent by AG_TcpManager.SendGetGuildInfo.
public struct GetGuildInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetGuildInfo GetRootAsGetGuildInfo(ByteBuffer _bb) { return GetRootAsGetGuildInfo(_bb, new GetGuildInfo()); }
  public static GetGuildInfo GetRootAsGetGuildInfo(ByteBuffer _bb, GetGuildInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetGuildInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// An absent slot and a stored 0 both read as 0, so a GuildID of 0 cannot be told apart from no
  /// GuildID.
  /// </summary>
  public uint GuildID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<GetGuildInfo> CreateGetGuildInfo(FlatBufferBuilder builder,
      uint GuildID = 0) {
    builder.StartObject(1);
    GetGuildInfo.AddGuildID(builder, GuildID);
    return GetGuildInfo.EndGetGuildInfo(builder);
  }

  public static void StartGetGuildInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddGuildID(FlatBufferBuilder builder, uint GuildID) { builder.AddUint(0, GuildID, 0); }
  public static Offset<GetGuildInfo> EndGetGuildInfo(FlatBufferBuilder builder) {
    // EndObject closes the table opened by StartObject and writes its vtable; the returned offset
    // only has meaning within this same builder.
    int o = builder.EndObject();
    return new Offset<GetGuildInfo>(o);
  }
};

}
