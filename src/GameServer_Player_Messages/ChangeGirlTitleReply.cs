/*
 * Holds the reply to a girl title change: RetCode, GirlID and a 16-bit Title. Readers obtain it
 * with GetRootAsChangeGirlTitleReply and then read each field from its vtable slot, getting 0 for
 * any slot the sender left out.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x133C to ChangeGirlTitle.
public struct ChangeGirlTitleReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChangeGirlTitleReply GetRootAsChangeGirlTitleReply(ByteBuffer _bb) { return GetRootAsChangeGirlTitleReply(_bb, new ChangeGirlTitleReply()); }
  public static ChangeGirlTitleReply GetRootAsChangeGirlTitleReply(ByteBuffer _bb, ChangeGirlTitleReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChangeGirlTitleReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint GirlID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Title is only two bytes wide here and is read with GetUshort, so it spans 0 to 65535.
  /// </summary>
  public ushort Title { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ChangeGirlTitleReply> CreateChangeGirlTitleReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      uint GirlID = 0,
      ushort Title = 0) {
    builder.StartObject(3);
    // The two 4-byte fields are placed before the 2-byte Title, which reduces alignment padding
    // between fields.
    ChangeGirlTitleReply.AddGirlID(builder, GirlID);
    ChangeGirlTitleReply.AddRetCode(builder, RetCode);
    ChangeGirlTitleReply.AddTitle(builder, Title);
    return ChangeGirlTitleReply.EndChangeGirlTitleReply(builder);
  }

  public static void StartChangeGirlTitleReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddGirlID(FlatBufferBuilder builder, uint GirlID) { builder.AddUint(1, GirlID, 0); }
  /// <summary>
  /// AddUshort writes slot 2 with default 0, skipping the field when Title is 0.
  /// </summary>
  public static void AddTitle(FlatBufferBuilder builder, ushort Title) { builder.AddUshort(2, Title, 0); }
  public static Offset<ChangeGirlTitleReply> EndChangeGirlTitleReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChangeGirlTitleReply>(o);
  }
};

}
