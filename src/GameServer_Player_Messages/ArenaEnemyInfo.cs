/*
 * Reads and builds a five-field FlatBuffers table: Force, Level, Nickname, PlayerID and Time. A
 * reader is positioned with GetRootAsArenaEnemyInfo or __assign, and each property decodes its
 * field from the shared buffer on every call. A writer creates the Nickname string first, then
 * calls CreateArenaEnemyInfo, or StartArenaEnemyInfo, the Add methods and EndArenaEnemyInfo in
 * that order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from ArenaGetEnemyInfoReply.EnemyInfo.
public struct ArenaEnemyInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaEnemyInfo GetRootAsArenaEnemyInfo(ByteBuffer _bb) { return GetRootAsArenaEnemyInfo(_bb, new ArenaEnemyInfo()); }
  public static ArenaEnemyInfo GetRootAsArenaEnemyInfo(ByteBuffer _bb, ArenaEnemyInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaEnemyInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong Force { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort Level { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Nickname is slot 2, so its vtable entry is at 4 + 2 * 2 = 8. __string follows the stored
  /// offset to a length-prefixed UTF-8 string and decodes it, and the result is null if the field
  /// is absent.
  /// </summary>
  public string Nickname { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint PlayerID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong Time { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<ArenaEnemyInfo> CreateArenaEnemyInfo(FlatBufferBuilder builder,
      ulong Force = 0,
      ushort Level = 0,
      StringOffset NicknameOffset = default(StringOffset),
      uint PlayerID = 0,
      ulong Time = 0) {
    // StartObject(5) must match the five slots used. Time and Force, both 8 bytes, are added ahead
    // of the 4-byte PlayerID and Nickname, and the 2-byte Level comes last.
    builder.StartObject(5);
    ArenaEnemyInfo.AddTime(builder, Time);
    ArenaEnemyInfo.AddForce(builder, Force);
    ArenaEnemyInfo.AddPlayerID(builder, PlayerID);
    ArenaEnemyInfo.AddNickname(builder, NicknameOffset);
    ArenaEnemyInfo.AddLevel(builder, Level);
    return ArenaEnemyInfo.EndArenaEnemyInfo(builder);
  }

  public static void StartArenaEnemyInfo(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddForce(FlatBufferBuilder builder, ulong Force) { builder.AddUlong(0, Force, 0); }
  public static void AddLevel(FlatBufferBuilder builder, ushort Level) { builder.AddUshort(1, Level, 0); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(2, NicknameOffset.Value, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(3, PlayerID, 0); }
  public static void AddTime(FlatBufferBuilder builder, ulong Time) { builder.AddUlong(4, Time, 0); }
  public static Offset<ArenaEnemyInfo> EndArenaEnemyInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaEnemyInfo>(o);
  }
};

}
