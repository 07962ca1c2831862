/*
 * Builds and reads the PartyGetList request, whose only field is a 16-bit Reserved value.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0BE0, sent by AG_TcpManager.SendPartyGetList.
public struct PartyGetList : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyGetList GetRootAsPartyGetList(ByteBuffer _bb) { return GetRootAsPartyGetList(_bb, new PartyGetList()); }
  public static PartyGetList GetRootAsPartyGetList(ByteBuffer _bb, PartyGetList obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyGetList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// With the default Reserved of 0 the builder writes no field and leaves an empty table, and this
  /// accessor then returns 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<PartyGetList> CreatePartyGetList(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    // A single slot is enough because AddReserved writes only slot 0.
    builder.StartObject(1);
    PartyGetList.AddReserved(builder, Reserved);
    return PartyGetList.EndPartyGetList(builder);
  }

  public static void StartPartyGetList(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<PartyGetList> EndPartyGetList(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyGetList>(o);
  }
};

}
