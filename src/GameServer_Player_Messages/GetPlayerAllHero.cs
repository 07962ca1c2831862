/*
 * Request table holding only a ushort named Reserved in slot 0. The struct is a view whose
 * ByteBuffer property returns the buffer given to __init, and the static helpers write a new
 * instance into a FlatBufferBuilder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0302, sent by AG_TcpManager.SendGetPlayerAllHero.
public struct GetPlayerAllHero : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayerAllHero GetRootAsGetPlayerAllHero(ByteBuffer _bb) { return GetRootAsGetPlayerAllHero(_bb, new GetPlayerAllHero()); }
  public static GetPlayerAllHero GetRootAsGetPlayerAllHero(ByteBuffer _bb, GetPlayerAllHero obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayerAllHero __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  /// <summary>
  /// Because the result is typed Offset&lt;GetPlayerAllHero&gt;, it cannot be passed where another
  /// message's offset is expected, even though its bytes match the other Reserved-only requests.
  /// </summary>
  public static Offset<GetPlayerAllHero> CreateGetPlayerAllHero(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetPlayerAllHero.AddReserved(builder, Reserved);
    return GetPlayerAllHero.EndGetPlayerAllHero(builder);
  }

  public static void StartGetPlayerAllHero(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetPlayerAllHero> EndGetPlayerAllHero(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayerAllHero>(o);
  }
};

}
