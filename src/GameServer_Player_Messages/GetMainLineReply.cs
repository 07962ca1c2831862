/*
 * Reply table of three scalars in slots 0 to 2: a uint RetCode, a signed 64-bit MainLineID and an
 * unsigned 64-bit Value. It has no nested tables or vectors, so CreateGetMainLineReply can be
 * called directly once a builder exists.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1A20 to GetMainLine.
public struct GetMainLineReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetMainLineReply GetRootAsGetMainLineReply(ByteBuffer _bb) { return GetRootAsGetMainLineReply(_bb, new GetMainLineReply()); }
  public static GetMainLineReply GetRootAsGetMainLineReply(ByteBuffer _bb, GetMainLineReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetMainLineReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Read as 8 bytes at the field position; a missing slot gives 0.
  /// </summary>
  public long MainLineID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetLong(o + __p.bb_pos) : (long)0; } }
  public ulong Value { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<GetMainLineReply> CreateGetMainLineReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      long MainLineID = 0,
      ulong Value = 0) {
    // Value and MainLineID, both 8 bytes, are added ahead of the 4-byte RetCode so the builder
    // places the widest fields first and pads less.
    builder.StartObject(3);
    GetMainLineReply.AddValue(builder, Value);
    GetMainLineReply.AddMainLineID(builder, MainLineID);
    GetMainLineReply.AddRetCode(builder, RetCode);
    return GetMainLineReply.EndGetMainLineReply(builder);
  }

  public static void StartGetMainLineReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  /// <summary>
  /// A negative MainLineID is stored as given; only the default 0 is skipped.
  /// </summary>
  public static void AddMainLineID(FlatBufferBuilder builder, long MainLineID) { builder.AddLong(1, MainLineID, 0); }
  public static void AddValue(FlatBufferBuilder builder, ulong Value) { builder.AddUlong(2, Value, 0); }
  public static Offset<GetMainLineReply> EndGetMainLineReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetMainLineReply>(o);
  }
};

}
