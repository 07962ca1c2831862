/*
 * Reads and writes an eleven-field table for one relation entry: PlayerID, Nickname, WeddedTime,
 * RelationValue, VisitChildID, VisitStatus, ValidTime, and the four values Attack, Intelligence,
 * Policy and Charm. Each property resolves its slot through the vtable on every access and falls
 * back to 0, or to null for Nickname, when the field was omitted. Nickname is the only non-scalar
 * field, so its string must be created on the builder before StartRelationInfo. Everything else
 * can be passed straight to CreateRelationInfo.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from RelationGetListReply.Relation.
public struct RelationInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationInfo GetRootAsRelationInfo(ByteBuffer _bb) { return GetRootAsRelationInfo(_bb, new RelationInfo()); }
  public static RelationInfo GetRootAsRelationInfo(ByteBuffer _bb, RelationInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot numbers run from 0 to 10 and map to vtable offsets 4 through 24 in steps of 2, so Charm
  /// at slot 10 is read at offset 4 + 2*10 = 24.
  /// </summary>
  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Returns null, not an empty string, when no nickname was stored.
  /// </summary>
  public string Nickname { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  /// <summary>
  /// WeddedTime is only 16 bits wide while ValidTime is 64 bits, so the two cannot hold the same
  /// range of values. WeddedTime values above 65535 cannot be stored.
  /// </summary>
  public ushort WeddedTime { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint RelationValue { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong VisitChildID { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort VisitStatus { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong ValidTime { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint Attack { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint Intelligence { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint Policy { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint Charm { get { int o = __p.__offset(24); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<RelationInfo> CreateRelationInfo(FlatBufferBuilder builder,
      uint PlayerID = 0,
      StringOffset NicknameOffset = default(StringOffset),
      ushort WeddedTime = 0,
      uint RelationValue = 0,
      ulong VisitChildID = 0,
      ushort VisitStatus = 0,
      ulong ValidTime = 0,
      uint Attack = 0,
      uint Intelligence = 0,
      uint Policy = 0,
      uint Charm = 0) {
    // The two 8-byte fields are added first, then the five 4-byte values and the Nickname offset,
    // and the two 2-byte fields last, so the table needs no inner padding. Reordering these calls
    // changes the layout but not what readers see, because the slot in each Add call decides the
    // lookup.
    builder.StartObject(11);
    RelationInfo.AddValidTime(builder, ValidTime);
    RelationInfo.AddVisitChildID(builder, VisitChildID);
    RelationInfo.AddCharm(builder, Charm);
    RelationInfo.AddPolicy(builder, Policy);
    RelationInfo.AddIntelligence(builder, Intelligence);
    RelationInfo.AddAttack(builder, Attack);
    RelationInfo.AddRelationValue(builder, RelationValue);
    RelationInfo.AddNickname(builder, NicknameOffset);
    RelationInfo.AddPlayerID(builder, PlayerID);
    RelationInfo.AddVisitStatus(builder, VisitStatus);
    RelationInfo.AddWeddedTime(builder, WeddedTime);
    return RelationInfo.EndRelationInfo(builder);
  }

  /// <summary>
  /// StartRelationInfo must be paired with EndRelationInfo, and no other table, string or vector
  /// may be started between the two calls.
  /// </summary>
  public static void StartRelationInfo(FlatBufferBuilder builder) { builder.StartObject(11); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(1, NicknameOffset.Value, 0); }
  public static void AddWeddedTime(FlatBufferBuilder builder, ushort WeddedTime) { builder.AddUshort(2, WeddedTime, 0); }
  public static void AddRelationValue(FlatBufferBuilder builder, uint RelationValue) { builder.AddUint(3, RelationValue, 0); }
  public static void AddVisitChildID(FlatBufferBuilder builder, ulong VisitChildID) { builder.AddUlong(4, VisitChildID, 0); }
  public static void AddVisitStatus(FlatBufferBuilder builder, ushort VisitStatus) { builder.AddUshort(5, VisitStatus, 0); }
  public static void AddValidTime(FlatBufferBuilder builder, ulong ValidTime) { builder.AddUlong(6, ValidTime, 0); }
  public static void AddAttack(FlatBufferBuilder builder, uint Attack) { builder.AddUint(7, Attack, 0); }
  public static void AddIntelligence(FlatBufferBuilder builder, uint Intelligence) { builder.AddUint(8, Intelligence, 0); }
  public static void AddPolicy(FlatBufferBuilder builder, uint Policy) { builder.AddUint(9, Policy, 0); }
  public static void AddCharm(FlatBufferBuilder builder, uint Charm) { builder.AddUint(10, Charm, 0); }
  public static Offset<RelationInfo> EndRelationInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationInfo>(o);
  }
};

}
