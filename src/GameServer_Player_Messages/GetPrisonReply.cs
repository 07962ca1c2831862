/*
 * Reads and writes a six-slot FlatBuffers table of scalars: a uint RetCode, a uint PrisonerID and
 * four ushort counters. Each getter reads its slot through the vtable and returns 0 when the slot
 * is missing, which is also what the builder leaves when a value equals 0. No nested objects are
 * involved, so one CreateGetPrisonReply call builds the whole table.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1421 to GetPrison.
public struct GetPrisonReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPrisonReply GetRootAsGetPrisonReply(ByteBuffer _bb) { return GetRootAsGetPrisonReply(_bb, new GetPrisonReply()); }
  public static GetPrisonReply GetRootAsGetPrisonReply(ByteBuffer _bb, GetPrisonReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPrisonReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort PrisonerHP { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Slot 2 sits at vtable offset 8, and its 4 bytes are read with GetUint at the field's position
  /// inside the table (o + bb_pos).
  /// </summary>
  public uint PrisonerID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Vtable offset 10 = 4 + 2 × 3, which is slot 3, the slot AddPrisonerNum writes.
  /// </summary>
  public ushort PrisonerNum { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort TimesAvailable { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort TimesLimit { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetPrisonReply> CreateGetPrisonReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort PrisonerHP = 0,
      uint PrisonerID = 0,
      ushort PrisonerNum = 0,
      ushort TimesAvailable = 0,
      ushort TimesLimit = 0) {
    builder.StartObject(6);
    // The two uints go in before the four ushorts to limit padding. The slots themselves come from
    // the Add methods, not from this order.
    GetPrisonReply.AddPrisonerID(builder, PrisonerID);
    GetPrisonReply.AddRetCode(builder, RetCode);
    GetPrisonReply.AddTimesLimit(builder, TimesLimit);
    GetPrisonReply.AddTimesAvailable(builder, TimesAvailable);
    GetPrisonReply.AddPrisonerNum(builder, PrisonerNum);
    GetPrisonReply.AddPrisonerHP(builder, PrisonerHP);
    return GetPrisonReply.EndGetPrisonReply(builder);
  }

  /// <summary>
  /// With Start/Add/End, callers can set only some counters; for example, adding just TimesLimit =
  /// 5 leaves the other five getters returning 0.
  /// </summary>
  public static void StartGetPrisonReply(FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddPrisonerHP(FlatBufferBuilder builder, ushort PrisonerHP) { builder.AddUshort(1, PrisonerHP, 0); }
  public static void AddPrisonerID(FlatBufferBuilder builder, uint PrisonerID) { builder.AddUint(2, PrisonerID, 0); }
  public static void AddPrisonerNum(FlatBufferBuilder builder, ushort PrisonerNum) { builder.AddUshort(3, PrisonerNum, 0); }
  public static void AddTimesAvailable(FlatBufferBuilder builder, ushort TimesAvailable) { builder.AddUshort(4, TimesAvailable, 0); }
  public static void AddTimesLimit(FlatBufferBuilder builder, ushort TimesLimit) { builder.AddUshort(5, TimesLimit, 0); }
  public static Offset<GetPrisonReply> EndGetPrisonReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPrisonReply>(o);
  }
};

}
