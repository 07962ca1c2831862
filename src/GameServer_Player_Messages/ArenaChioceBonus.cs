/*
 * Reads and builds a FlatBuffers table whose only field is the ushort Choice in slot 0.
 * GetRootAsArenaChioceBonus points the struct at the root table of a received buffer.
 * CreateArenaChioceBonus, or StartArenaChioceBonus, AddChoice and EndArenaChioceBonus in that
 * order, write one into a FlatBufferBuilder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0805, sent by AG_TcpManager.SendArenaChioceBonus.
public struct ArenaChioceBonus : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaChioceBonus GetRootAsArenaChioceBonus(ByteBuffer _bb) { return GetRootAsArenaChioceBonus(_bb, new ArenaChioceBonus()); }
  public static ArenaChioceBonus GetRootAsArenaChioceBonus(ByteBuffer _bb, ArenaChioceBonus obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaChioceBonus __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Choice { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ArenaChioceBonus> CreateArenaChioceBonus(FlatBufferBuilder builder,
      ushort Choice = 0) {
    builder.StartObject(1);
    ArenaChioceBonus.AddChoice(builder, Choice);
    return ArenaChioceBonus.EndArenaChioceBonus(builder);
  }

  public static void StartArenaChioceBonus(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// With a default of 0, a Choice of 0 is not stored unless the builder forces defaults. The
  /// reader still returns 0, because the field is then absent.
  /// </summary>
  public static void AddChoice(FlatBufferBuilder builder, ushort Choice) { builder.AddUshort(0, Choice, 0); }
  public static Offset<ArenaChioceBonus> EndArenaChioceBonus(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaChioceBonus>(o);
  }
};

}
