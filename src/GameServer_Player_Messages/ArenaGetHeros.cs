/*
 * Builds and reads the arena get-heros request, a table with one ushort field named Type in slot
 * 0. The sender calls CreateArenaGetHeros, or the Start, AddType and End sequence, on a builder,
 * and the receiver reads Type from the root table.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0807, sent by AG_TcpManager.SendArenaGetHeros.
public struct ArenaGetHeros : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaGetHeros GetRootAsArenaGetHeros(ByteBuffer _bb) { return GetRootAsArenaGetHeros(_bb, new ArenaGetHeros()); }
  public static ArenaGetHeros GetRootAsArenaGetHeros(ByteBuffer _bb, ArenaGetHeros obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaGetHeros __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Returns 0 both when the field is absent and when it was written as 0.
  /// </summary>
  public ushort Type { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ArenaGetHeros> CreateArenaGetHeros(FlatBufferBuilder builder,
      ushort Type = 0) {
    builder.StartObject(1);
    ArenaGetHeros.AddType(builder, Type);
    return ArenaGetHeros.EndArenaGetHeros(builder);
  }

  public static void StartArenaGetHeros(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A Type of 0 equals the default, so it is not stored.
  /// </summary>
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(0, Type, 0); }
  public static Offset<ArenaGetHeros> EndArenaGetHeros(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaGetHeros>(o);
  }
};

}
