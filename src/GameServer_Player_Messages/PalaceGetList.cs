/*
 * Encodes a list request for one room as a FlatBuffers table with a single 32-bit RoomID field.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct PalaceGetList : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PalaceGetList GetRootAsPalaceGetList(ByteBuffer _bb) { return GetRootAsPalaceGetList(_bb, new PalaceGetList()); }
  /// <summary>
  /// The root offset is read at the buffer's current Position, so Position must point at the start
  /// of this message when this is called.
  /// </summary>
  public static PalaceGetList GetRootAsPalaceGetList(ByteBuffer _bb, PalaceGetList obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PalaceGetList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A RoomID of 0 and a missing field both read as 0, because AddRoomID skips writing values equal
  /// to the default.
  /// </summary>
  public uint RoomID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<PalaceGetList> CreatePalaceGetList(FlatBufferBuilder builder,
      uint RoomID = 0) {
    builder.StartObject(1);
    PalaceGetList.AddRoomID(builder, RoomID);
    return PalaceGetList.EndPalaceGetList(builder);
  }

  public static void StartPalaceGetList(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddRoomID(FlatBufferBuilder builder, uint RoomID) { builder.AddUint(0, RoomID, 0); }
  /// <summary>
  /// EndObject closes the table opened by StartPalaceGetList; the returned offset can then be
  /// passed to the builder's Finish to make this table the root.
  /// </summary>
  public static Offset<PalaceGetList> EndPalaceGetList(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PalaceGetList>(o);
  }
}


}
