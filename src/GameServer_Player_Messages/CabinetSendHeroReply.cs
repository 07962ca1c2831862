/*
 * Reads and writes the reply table to CabinetSendHero. It holds a uint RetCode, an optional nested
 * ItemInfo table and a ushort EventID. A writer must end the ItemInfo table on the builder before
 * starting this one, then pass its offset in. A reader gets Item as a nullable view over the same
 * buffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1BA2 to CabinetSendHero.
public struct CabinetSendHeroReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CabinetSendHeroReply GetRootAsCabinetSendHeroReply(ByteBuffer _bb) { return GetRootAsCabinetSendHeroReply(_bb, new CabinetSendHeroReply()); }
  public static CabinetSendHeroReply GetRootAsCabinetSendHeroReply(ByteBuffer _bb, CabinetSendHeroReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CabinetSendHeroReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Null means the Item slot is absent, which is always the case when the writer passed a default
  /// Offset. Callers must check HasValue before reading it.
  /// </summary>
  public ItemInfo? Item { get { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ushort EventID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<CabinetSendHeroReply> CreateCabinetSendHeroReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>),
      ushort EventID = 0) {
    // The two 4-byte fields are added before the ushort EventID. Because of the vtable, the order
    // changes only the layout and not the values returned by the getters.
    builder.StartObject(3);
    CabinetSendHeroReply.AddItem(builder, ItemOffset);
    CabinetSendHeroReply.AddRetCode(builder, RetCode);
    CabinetSendHeroReply.AddEventID(builder, EventID);
    return CabinetSendHeroReply.EndCabinetSendHeroReply(builder);
  }

  public static void StartCabinetSendHeroReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(1, ItemOffset.Value, 0); }
  public static void AddEventID(FlatBufferBuilder builder, ushort EventID) { builder.AddUshort(2, EventID, 0); }
  public static Offset<CabinetSendHeroReply> EndCabinetSendHeroReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CabinetSendHeroReply>(o);
  }
};

}
