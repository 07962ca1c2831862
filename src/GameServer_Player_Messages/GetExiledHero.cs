/*
 * Wraps a request table holding only an optional ushort Reserved in slot 0. GetRootAsGetExiledHero
 * decodes it, and CreateGetExiledHero, or StartGetExiledHero, AddReserved and EndGetExiledHero in
 * that order, encodes it.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0315, sent by AG_TcpManager.SendGetExiledHero.
public struct GetExiledHero : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetExiledHero GetRootAsGetExiledHero(ByteBuffer _bb) { return GetRootAsGetExiledHero(_bb, new GetExiledHero()); }
  public static GetExiledHero GetRootAsGetExiledHero(ByteBuffer _bb, GetExiledHero obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  /// <summary>
  /// Points the wrapper at a table start within the buffer and returns the updated copy, which
  /// GetRootAsGetExiledHero hands back to its caller.
  /// </summary>
  public GetExiledHero __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetExiledHero> CreateGetExiledHero(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    // One slot is declared, so only slot 0 may be added before EndGetExiledHero.
    builder.StartObject(1);
    GetExiledHero.AddReserved(builder, Reserved);
    return GetExiledHero.EndGetExiledHero(builder);
  }

  public static void StartGetExiledHero(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetExiledHero> EndGetExiledHero(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetExiledHero>(o);
  }
};

}
