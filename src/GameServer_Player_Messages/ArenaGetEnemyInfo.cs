/*
 * Builds and reads the one-field arena enemy-info request, whose only slot holds a ushort named
 * Reserved. Write it with CreateArenaGetEnemyInfo, or with StartArenaGetEnemyInfo, AddReserved and
 * EndArenaGetEnemyInfo in that order on one builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0802, sent by AG_TcpManager.SendArenaGetEnemyInfo.
public struct ArenaGetEnemyInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaGetEnemyInfo GetRootAsArenaGetEnemyInfo(ByteBuffer _bb) { return GetRootAsArenaGetEnemyInfo(_bb, new ArenaGetEnemyInfo()); }
  public static ArenaGetEnemyInfo GetRootAsArenaGetEnemyInfo(ByteBuffer _bb, ArenaGetEnemyInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaGetEnemyInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot 0 is at vtable offset 4. A field that is absent reads as 0, the same as a stored 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ArenaGetEnemyInfo> CreateArenaGetEnemyInfo(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    ArenaGetEnemyInfo.AddReserved(builder, Reserved);
    return ArenaGetEnemyInfo.EndArenaGetEnemyInfo(builder);
  }

  public static void StartArenaGetEnemyInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// Because the default is 0, a Reserved of 0 is not written, which leaves a table with no fields.
  /// Readers still get 0.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<ArenaGetEnemyInfo> EndArenaGetEnemyInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaGetEnemyInfo>(o);
  }
};

}
