/*
 * Reads and builds one FlatBuffers table of eight fields held in a ByteBuffer.
 * GetRootAsArenaBoardInfo and __assign only record a buffer and a table position. Each property
 * then looks its field up in the table's vtable on every call, and returns 0 or null when the
 * field is absent. To write a table, either call CreateArenaBoardInfo once, or call
 * StartArenaBoardInfo, any of the Add methods and EndArenaBoardInfo in that order. In both cases
 * the two nickname strings must already be created in the builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from ArenaGetBoardReply.Board.
public struct ArenaBoardInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaBoardInfo GetRootAsArenaBoardInfo(ByteBuffer _bb) { return GetRootAsArenaBoardInfo(_bb, new ArenaBoardInfo()); }
  /// <summary>
  /// The four bytes at Position hold the root table's offset relative to Position. So with Position
  /// 0 and a stored 16, the table starts at byte 16.
  /// </summary>
  public static ArenaBoardInfo GetRootAsArenaBoardInfo(ByteBuffer _bb, ArenaBoardInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaBoardInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// __offset(4) is the vtable entry for slot 0, and slot k sits at 4 + 2k, so AllKilled in slot 7
  /// reads entry 18. A zero entry means the field was never written, and the getter then returns 0.
  /// </summary>
  public uint HeroID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Returns null, not an empty string, when no Nickname offset was added, for example when
  /// CreateArenaBoardInfo gets the default StringOffset.
  /// </summary>
  public string Nickname { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint PlayerID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong Time { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort Type { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public string TargetNickname { get { int o = __p.__offset(14); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ushort Kills { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort AllKilled { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ArenaBoardInfo> CreateArenaBoardInfo(FlatBufferBuilder builder,
      uint HeroID = 0,
      StringOffset NicknameOffset = default(StringOffset),
      uint PlayerID = 0,
      ulong Time = 0,
      ushort Type = 0,
      StringOffset TargetNicknameOffset = default(StringOffset),
      ushort Kills = 0,
      ushort AllKilled = 0) {
    // Fields go in largest first: the 8-byte Time, then the 4-byte offsets and uints, then the
    // 2-byte ushorts, so the builder needs little alignment padding. Readers find each field by
    // its slot number, not by the order of these calls.
    builder.StartObject(8);
    ArenaBoardInfo.AddTime(builder, Time);
    ArenaBoardInfo.AddTargetNickname(builder, TargetNicknameOffset);
    ArenaBoardInfo.AddPlayerID(builder, PlayerID);
    ArenaBoardInfo.AddNickname(builder, NicknameOffset);
    ArenaBoardInfo.AddHeroID(builder, HeroID);
    ArenaBoardInfo.AddAllKilled(builder, AllKilled);
    ArenaBoardInfo.AddKills(builder, Kills);
    ArenaBoardInfo.AddType(builder, Type);
    return ArenaBoardInfo.EndArenaBoardInfo(builder);
  }

  public static void StartArenaBoardInfo(FlatBufferBuilder builder) { builder.StartObject(8); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(0, HeroID, 0); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(1, NicknameOffset.Value, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(2, PlayerID, 0); }
  public static void AddTime(FlatBufferBuilder builder, ulong Time) { builder.AddUlong(3, Time, 0); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(4, Type, 0); }
  public static void AddTargetNickname(FlatBufferBuilder builder, StringOffset TargetNicknameOffset) { builder.AddOffset(5, TargetNicknameOffset.Value, 0); }
  public static void AddKills(FlatBufferBuilder builder, ushort Kills) { builder.AddUshort(6, Kills, 0); }
  public static void AddAllKilled(FlatBufferBuilder builder, ushort AllKilled) { builder.AddUshort(7, AllKilled, 0); }
  public static Offset<ArenaBoardInfo> EndArenaBoardInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaBoardInfo>(o);
  }
};

}
