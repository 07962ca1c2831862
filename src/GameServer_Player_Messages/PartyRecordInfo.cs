/*
 * Describes one record entry: a signed 32-bit PartyType, three 64-bit fields and a 16-bit guest
 * count. It has no strings or nested tables, so CreatePartyRecordInfo can be called directly on a
 * FlatBufferBuilder, or Start, the Add methods and End can be called in that order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from PartyGetRecordReply.Record.
public struct PartyRecordInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PartyRecordInfo GetRootAsPartyRecordInfo(ByteBuffer _bb) { return GetRootAsPartyRecordInfo(_bb, new PartyRecordInfo()); }
  public static PartyRecordInfo GetRootAsPartyRecordInfo(ByteBuffer _bb, PartyRecordInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PartyRecordInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// PartyType is the only signed field here, so negative values round-trip. An absent field reads
  /// as 0.
  /// </summary>
  public int PartyType { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public ulong OpenTime { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// GuestNumber is 16-bit, so counts above 65535 cannot be stored.
  /// </summary>
  public ushort GuestNumber { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong TotalAttrib { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong Score { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<PartyRecordInfo> CreatePartyRecordInfo(FlatBufferBuilder builder,
      int PartyType = 0,
      ulong OpenTime = 0,
      ushort GuestNumber = 0,
      ulong TotalAttrib = 0,
      ulong Score = 0) {
    builder.StartObject(5);
    // The three 8-byte fields go first, then the 4-byte PartyType, then the 2-byte GuestNumber,
    // which keeps padding low. If all five values are 0, no field is written and every getter
    // still returns 0.
    PartyRecordInfo.AddScore(builder, Score);
    PartyRecordInfo.AddTotalAttrib(builder, TotalAttrib);
    PartyRecordInfo.AddOpenTime(builder, OpenTime);
    PartyRecordInfo.AddPartyType(builder, PartyType);
    PartyRecordInfo.AddGuestNumber(builder, GuestNumber);
    return PartyRecordInfo.EndPartyRecordInfo(builder);
  }

  public static void StartPartyRecordInfo(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddPartyType(FlatBufferBuilder builder, int PartyType) { builder.AddInt(0, PartyType, 0); }
  /// <summary>
  /// OpenTime is stored as a raw 64-bit number; the code gives it no unit.
  /// </summary>
  public static void AddOpenTime(FlatBufferBuilder builder, ulong OpenTime) { builder.AddUlong(1, OpenTime, 0); }
  public static void AddGuestNumber(FlatBufferBuilder builder, ushort GuestNumber) { builder.AddUshort(2, GuestNumber, 0); }
  public static void AddTotalAttrib(FlatBufferBuilder builder, ulong TotalAttrib) { builder.AddUlong(3, TotalAttrib, 0); }
  public static void AddScore(FlatBufferBuilder builder, ulong Score) { builder.AddUlong(4, Score, 0); }
  public static Offset<PartyRecordInfo> EndPartyRecordInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PartyRecordInfo>(o);
  }
};

}
