/*
 * Reads and builds a FlatBuffers table with one ushort, Choice, in slot 0, laid out like the bonus
 * choice request table. Reading starts from GetRootAsArenaChoiceAddtion on a received buffer.
 * Building uses CreateArenaChoiceAddtion, or StartArenaChoiceAddtion, AddChoice and
 * EndArenaChoiceAddtion in that order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0804, sent by AG_TcpManager.SendArenaChoiceAddtion.
public struct ArenaChoiceAddtion : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaChoiceAddtion GetRootAsArenaChoiceAddtion(ByteBuffer _bb) { return GetRootAsArenaChoiceAddtion(_bb, new ArenaChoiceAddtion()); }
  public static ArenaChoiceAddtion GetRootAsArenaChoiceAddtion(ByteBuffer _bb, ArenaChoiceAddtion obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaChoiceAddtion __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Returns 0 both when Choice was written as 0 and when the field is missing from the vtable, so
  /// a reader cannot tell the two cases apart.
  /// </summary>
  public ushort Choice { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ArenaChoiceAddtion> CreateArenaChoiceAddtion(FlatBufferBuilder builder,
      ushort Choice = 0) {
    builder.StartObject(1);
    ArenaChoiceAddtion.AddChoice(builder, Choice);
    return ArenaChoiceAddtion.EndArenaChoiceAddtion(builder);
  }

  public static void StartArenaChoiceAddtion(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddChoice(FlatBufferBuilder builder, ushort Choice) { builder.AddUshort(0, Choice, 0); }
  public static Offset<ArenaChoiceAddtion> EndArenaChoiceAddtion(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaChoiceAddtion>(o);
  }
};

}
