/*
 * Builds and reads the arena launch request, a table whose single slot holds a ushort named
 * Reserved. Create wraps StartObject(1), AddReserved and EndObject. A receiver wraps the buffer
 * with GetRoot and reads Reserved.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0803, sent by AG_TcpManager.SendArenaLaunch.
public struct ArenaLaunch : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaLaunch GetRootAsArenaLaunch(ByteBuffer _bb) { return GetRootAsArenaLaunch(_bb, new ArenaLaunch()); }
  public static ArenaLaunch GetRootAsArenaLaunch(ByteBuffer _bb, ArenaLaunch obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaLaunch __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot 0 is at vtable offset 4. A missing field and a stored 0 both give 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ArenaLaunch> CreateArenaLaunch(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    ArenaLaunch.AddReserved(builder, Reserved);
    return ArenaLaunch.EndArenaLaunch(builder);
  }

  public static void StartArenaLaunch(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A Reserved of 0 matches the default, so it is not written.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<ArenaLaunch> EndArenaLaunch(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaLaunch>(o);
  }
};

}
