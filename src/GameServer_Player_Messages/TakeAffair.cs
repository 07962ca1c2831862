/*
 * Wraps a one-field FlatBuffers table carrying a ushort Choice: GetRootAsTakeAffair points a
 * reader at the table inside a ByteBuffer, and CreateTakeAffair, or Start, AddChoice and End on
 * one builder, writes it.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0502, sent by AG_TcpManager.SendTakeAffair.
public struct TakeAffair : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TakeAffair GetRootAsTakeAffair(ByteBuffer _bb) { return GetRootAsTakeAffair(_bb, new TakeAffair()); }
  public static TakeAffair GetRootAsTakeAffair(ByteBuffer _bb, TakeAffair obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TakeAffair __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable offset 4 is slot 0; when the slot is absent, which is also what happens when Choice 0
  /// was written because 0 is the default, the getter returns 0.
  /// </summary>
  public ushort Choice { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<TakeAffair> CreateTakeAffair(FlatBufferBuilder builder,
      ushort Choice = 0) {
    builder.StartObject(1);
    TakeAffair.AddChoice(builder, Choice);
    return TakeAffair.EndTakeAffair(builder);
  }

  public static void StartTakeAffair(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddChoice(FlatBufferBuilder builder, ushort Choice) { builder.AddUshort(0, Choice, 0); }
  public static Offset<TakeAffair> EndTakeAffair(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TakeAffair>(o);
  }
};

}
