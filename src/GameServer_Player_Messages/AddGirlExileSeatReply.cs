/*
 * Describes a reply table with a return code, a 16-bit AddCost and two 64-bit fields, Diamond and
 * ExileID. GetRootAsAddGirlExileSeatReply locates the table and the getters read each slot in
 * place. CreateAddGirlExileSeatReply writes all four fields in one call.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1335 to AddGirlExileSeat.
public struct AddGirlExileSeatReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AddGirlExileSeatReply GetRootAsAddGirlExileSeatReply(ByteBuffer _bb) { return GetRootAsAddGirlExileSeatReply(_bb, new AddGirlExileSeatReply()); }
  public static AddGirlExileSeatReply GetRootAsAddGirlExileSeatReply(ByteBuffer _bb, AddGirlExileSeatReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AddGirlExileSeatReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort AddCost { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong Diamond { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// ExileID is slot 3 at vtable offset 10 and is read as 8 bytes. It reads 0 when it was not
  /// written.
  /// </summary>
  public ulong ExileID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<AddGirlExileSeatReply> CreateAddGirlExileSeatReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort AddCost = 0,
      ulong Diamond = 0,
      ulong ExileID = 0) {
    builder.StartObject(4);
    // The two 8-byte fields go first, then the 4-byte RetCode, then the 2-byte AddCost, so each
    // field lands aligned with little padding.
    AddGirlExileSeatReply.AddExileID(builder, ExileID);
    AddGirlExileSeatReply.AddDiamond(builder, Diamond);
    AddGirlExileSeatReply.AddRetCode(builder, RetCode);
    AddGirlExileSeatReply.AddAddCost(builder, AddCost);
    return AddGirlExileSeatReply.EndAddGirlExileSeatReply(builder);
  }

  public static void StartAddGirlExileSeatReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddAddCost(FlatBufferBuilder builder, ushort AddCost) { builder.AddUshort(1, AddCost, 0); }
  public static void AddDiamond(FlatBufferBuilder builder, ulong Diamond) { builder.AddUlong(2, Diamond, 0); }
  /// <summary>
  /// With a default of 0, an ExileID of 0 is left out of the buffer.
  /// </summary>
  public static void AddExileID(FlatBufferBuilder builder, ulong ExileID) { builder.AddUlong(3, ExileID, 0); }
  public static Offset<AddGirlExileSeatReply> EndAddGirlExileSeatReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<AddGirlExileSeatReply>(o);
  }
};

}
