/*
 * Gives typed access to a four-field reply laid out in slots 0 to 3: RetCode, AddCost, Diamond and
 * ExileID. The struct stores only a buffer reference and a table position, so reading a field
 * costs one vtable lookup and one load.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1318 to AddHeroExileSeat.
public struct AddHeroExileSeatReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AddHeroExileSeatReply GetRootAsAddHeroExileSeatReply(ByteBuffer _bb) { return GetRootAsAddHeroExileSeatReply(_bb, new AddHeroExileSeatReply()); }
  public static AddHeroExileSeatReply GetRootAsAddHeroExileSeatReply(ByteBuffer _bb, AddHeroExileSeatReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AddHeroExileSeatReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Returns 0 both when RetCode was written as 0 and when it was left out, because a value equal
  /// to the default is not stored.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort AddCost { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong Diamond { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong ExileID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<AddHeroExileSeatReply> CreateAddHeroExileSeatReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort AddCost = 0,
      ulong Diamond = 0,
      ulong ExileID = 0) {
    builder.StartObject(4);
    // ExileID and Diamond (8 bytes each) come before RetCode (4) and AddCost (2). Changing this
    // order keeps the message readable but may add padding.
    AddHeroExileSeatReply.AddExileID(builder, ExileID);
    AddHeroExileSeatReply.AddDiamond(builder, Diamond);
    AddHeroExileSeatReply.AddRetCode(builder, RetCode);
    AddHeroExileSeatReply.AddAddCost(builder, AddCost);
    return AddHeroExileSeatReply.EndAddHeroExileSeatReply(builder);
  }

  public static void StartAddHeroExileSeatReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddAddCost(FlatBufferBuilder builder, ushort AddCost) { builder.AddUshort(1, AddCost, 0); }
  public static void AddDiamond(FlatBufferBuilder builder, ulong Diamond) { builder.AddUlong(2, Diamond, 0); }
  public static void AddExileID(FlatBufferBuilder builder, ulong ExileID) { builder.AddUlong(3, ExileID, 0); }
  public static Offset<AddHeroExileSeatReply> EndAddHeroExileSeatReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<AddHeroExileSeatReply>(o);
  }
};

}
