/*
 * Reads and builds a FlatBuffers table whose only field is the ushort Reserved in slot 0, laid out
 * the same as the board request table. Reading starts from GetRootAsArenaGetDefendInfo. Writing
 * uses CreateArenaGetDefendInfo, or StartArenaGetDefendInfo, AddReserved and EndArenaGetDefendInfo
 * in that order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0801, sent by AG_TcpManager.SendArenaGetDefendInfo.
public struct ArenaGetDefendInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaGetDefendInfo GetRootAsArenaGetDefendInfo(ByteBuffer _bb) { return GetRootAsArenaGetDefendInfo(_bb, new ArenaGetDefendInfo()); }
  public static ArenaGetDefendInfo GetRootAsArenaGetDefendInfo(ByteBuffer _bb, ArenaGetDefendInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaGetDefendInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ArenaGetDefendInfo> CreateArenaGetDefendInfo(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    ArenaGetDefendInfo.AddReserved(builder, Reserved);
    return ArenaGetDefendInfo.EndArenaGetDefendInfo(builder);
  }

  public static void StartArenaGetDefendInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<ArenaGetDefendInfo> EndArenaGetDefendInfo(FlatBufferBuilder builder) {
    // EndObject writes the vtable, reusing an identical one already in the buffer, and returns the
    // table's offset. The typed Offset wrapper keeps that offset from being passed where another
    // table's offset is expected.
    int o = builder.EndObject();
    return new Offset<ArenaGetDefendInfo>(o);
  }
};

}
