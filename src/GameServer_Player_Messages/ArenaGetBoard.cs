/*
 * Reads and builds a FlatBuffers table with a single ushort field, Reserved, in slot 0.
 * GetRootAsArenaGetBoard reads it from a received buffer. CreateArenaGetBoard, or
 * StartArenaGetBoard, AddReserved and EndArenaGetBoard, write it.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0809, sent by AG_TcpManager.SendArenaGetBoard.
public struct ArenaGetBoard : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaGetBoard GetRootAsArenaGetBoard(ByteBuffer _bb) { return GetRootAsArenaGetBoard(_bb, new ArenaGetBoard()); }
  public static ArenaGetBoard GetRootAsArenaGetBoard(ByteBuffer _bb, ArenaGetBoard obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaGetBoard __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ArenaGetBoard> CreateArenaGetBoard(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    // When Reserved is left at its default of 0, AddReserved writes nothing unless the builder
    // forces defaults, so the finished table may have no fields at all. Reserved then still reads
    // back as 0.
    builder.StartObject(1);
    ArenaGetBoard.AddReserved(builder, Reserved);
    return ArenaGetBoard.EndArenaGetBoard(builder);
  }

  public static void StartArenaGetBoard(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<ArenaGetBoard> EndArenaGetBoard(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaGetBoard>(o);
  }
};

}
