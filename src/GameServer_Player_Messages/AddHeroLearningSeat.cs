/*
 * Encodes a request table carrying one 16-bit Reserved value in slot 0, and decodes it from a
 * buffer whose root offset sits at its current Position.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x031C, sent by AG_TcpManager.SendAddHeroLearningSeat.
public struct AddHeroLearningSeat : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AddHeroLearningSeat GetRootAsAddHeroLearningSeat(ByteBuffer _bb) { return GetRootAsAddHeroLearningSeat(_bb, new AddHeroLearningSeat()); }
  public static AddHeroLearningSeat GetRootAsAddHeroLearningSeat(ByteBuffer _bb, AddHeroLearningSeat obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  /// <summary>
  /// __init only records the buffer and the table position; it does not check that a table really
  /// starts there.
  /// </summary>
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AddHeroLearningSeat __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<AddHeroLearningSeat> CreateAddHeroLearningSeat(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    // StartObject(1) reserves one vtable slot. The matching End call closes it and returns the
    // table's offset for the caller to use.
    builder.StartObject(1);
    AddHeroLearningSeat.AddReserved(builder, Reserved);
    return AddHeroLearningSeat.EndAddHeroLearningSeat(builder);
  }

  public static void StartAddHeroLearningSeat(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<AddHeroLearningSeat> EndAddHeroLearningSeat(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<AddHeroLearningSeat>(o);
  }
};

}
