/*
 * Wraps a FlatBuffers table with a single ushort field. The same struct reads a received buffer
 * through GetRootAsArenaRecovery and builds one through CreateArenaRecovery or the Start/Add/End
 * trio.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x080B, sent by AG_TcpManager.SendArenaRecovery.
public struct ArenaRecovery : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaRecovery GetRootAsArenaRecovery(ByteBuffer _bb) { return GetRootAsArenaRecovery(_bb, new ArenaRecovery()); }
  public static ArenaRecovery GetRootAsArenaRecovery(ByteBuffer _bb, ArenaRecovery obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaRecovery __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ArenaRecovery> CreateArenaRecovery(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    // With the builder's default settings, AddReserved skips a value equal to its default of 0. A
    // request built with Reserved = 0 therefore carries an empty table, and Reserved still reads
    // back as 0.
    builder.StartObject(1);
    ArenaRecovery.AddReserved(builder, Reserved);
    return ArenaRecovery.EndArenaRecovery(builder);
  }

  public static void StartArenaRecovery(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<ArenaRecovery> EndArenaRecovery(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaRecovery>(o);
  }
};

}
