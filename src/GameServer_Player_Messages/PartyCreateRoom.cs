/*
 * Builds and reads the PartyCreateRoom request, which holds two 16-bit fields, Private and Type.
 * Writers use CreatePartyCreateRoom or Start, the Add methods and End. Readers wrap the bytes with
 * GetRootAsPartyCreateRoom and get 0 for an absent field.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0BE3, sent by AG_TcpManager.SendPartyCreateRoom.
public struct PartyCreateRoom : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyCreateRoom GetRootAsPartyCreateRoom(ByteBuffer _bb) { return GetRootAsPartyCreateRoom(_bb, new PartyCreateRoom()); }
  public static PartyCreateRoom GetRootAsPartyCreateRoom(ByteBuffer _bb, PartyCreateRoom obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyCreateRoom __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A Private or Type of 0 is dropped by the builder because it matches the default, and it still
  /// reads back as 0.
  /// </summary>
  public ushort Private { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Type { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<PartyCreateRoom> CreatePartyCreateRoom(FlatBufferBuilder builder,
      ushort Private = 0,
      ushort Type = 0) {
    builder.StartObject(2);
    // Both fields have the same width, so the reversed add order doesn't affect layout; the Add
    // calls keep slots 0 and 1 fixed.
    PartyCreateRoom.AddType(builder, Type);
    PartyCreateRoom.AddPrivate(builder, Private);
    return PartyCreateRoom.EndPartyCreateRoom(builder);
  }

  public static void StartPartyCreateRoom(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddPrivate(FlatBufferBuilder builder, ushort Private) { builder.AddUshort(0, Private, 0); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(1, Type, 0); }
  public static Offset<PartyCreateRoom> EndPartyCreateRoom(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyCreateRoom>(o);
  }
};

}
