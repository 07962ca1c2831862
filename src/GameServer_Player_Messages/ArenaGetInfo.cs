/*
 * Builds and reads the one-field arena info request, whose only slot holds a ushort named
 * Reserved. Create runs Start, AddReserved and End in one call, and GetRoot on the received buffer
 * gives access to the field.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0800, sent by AG_TcpManager.SendArenaGetInfo.
public struct ArenaGetInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaGetInfo GetRootAsArenaGetInfo(ByteBuffer _bb) { return GetRootAsArenaGetInfo(_bb, new ArenaGetInfo()); }
  public static ArenaGetInfo GetRootAsArenaGetInfo(ByteBuffer _bb, ArenaGetInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaGetInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Reads vtable slot 0 at offset 4. A missing field and a stored zero both give 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ArenaGetInfo> CreateArenaGetInfo(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    ArenaGetInfo.AddReserved(builder, Reserved);
    return ArenaGetInfo.EndArenaGetInfo(builder);
  }

  public static void StartArenaGetInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// The default is 0, so a Reserved of 0 is left out of the table.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<ArenaGetInfo> EndArenaGetInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaGetInfo>(o);
  }
};

}
