/*
 * Reads and builds the arena player-info reply, a ten-field table in slots 0 to 9. It holds the
 * return code, two strings (Avatar and Nickanme), and uint, ushort and ulong scalars. Both strings
 * must be created in the builder before the table is started. Create then adds every field and
 * closes the table.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x180A to ArenaGetPlayerInfo.
public struct ArenaGetPlayerInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaGetPlayerInfoReply GetRootAsArenaGetPlayerInfoReply(ByteBuffer _bb) { return GetRootAsArenaGetPlayerInfoReply(_bb, new ArenaGetPlayerInfoReply()); }
  /// <summary>
  /// The root table's position is the int stored at Position plus Position itself. Use the returned
  /// struct, because the argument is passed by value.
  /// </summary>
  public static ArenaGetPlayerInfoReply GetRootAsArenaGetPlayerInfoReply(ByteBuffer _bb, ArenaGetPlayerInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaGetPlayerInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Strings are reached through a stored offset and decoded on each access. An absent field gives
  /// null.
  /// </summary>
  public string Avatar { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ulong Force { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort Level { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Nickanme uses slot 4, which is vtable offset 12 (4 + 2*4).
  /// </summary>
  public string Nickanme { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint PlayerID { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Title { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Heros { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint Rank { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong Score { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<ArenaGetPlayerInfoReply> CreateArenaGetPlayerInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      StringOffset AvatarOffset = default(StringOffset),
      ulong Force = 0,
      ushort Level = 0,
      StringOffset NickanmeOffset = default(StringOffset),
      uint PlayerID = 0,
      ushort Title = 0,
      ushort Heros = 0,
      uint Rank = 0,
      ulong Score = 0) {
    builder.StartObject(10);
    // Fields are added by width: the ulong Score and Force first, then the uint and string-offset
    // fields, then the ushorts. This reduces padding. Readers locate each field by slot, so this
    // order does not affect them.
    ArenaGetPlayerInfoReply.AddScore(builder, Score);
    ArenaGetPlayerInfoReply.AddForce(builder, Force);
    ArenaGetPlayerInfoReply.AddRank(builder, Rank);
    ArenaGetPlayerInfoReply.AddPlayerID(builder, PlayerID);
    ArenaGetPlayerInfoReply.AddNickanme(builder, NickanmeOffset);
    ArenaGetPlayerInfoReply.AddAvatar(builder, AvatarOffset);
    ArenaGetPlayerInfoReply.AddRetCode(builder, RetCode);
    ArenaGetPlayerInfoReply.AddHeros(builder, Heros);
    ArenaGetPlayerInfoReply.AddTitle(builder, Title);
    ArenaGetPlayerInfoReply.AddLevel(builder, Level);
    return ArenaGetPlayerInfoReply.EndArenaGetPlayerInfoReply(builder);
  }

  public static void StartArenaGetPlayerInfoReply(FlatBufferBuilder builder) { builder.StartObject(10); }
  /// <summary>
  /// Every Add uses a default of 0. A RetCode, Level or other scalar of 0, or a default
  /// StringOffset, is not written and reads back as 0 or null.
  /// </summary>
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddAvatar(FlatBufferBuilder builder, StringOffset AvatarOffset) { builder.AddOffset(1, AvatarOffset.Value, 0); }
  public static void AddForce(FlatBufferBuilder builder, ulong Force) { builder.AddUlong(2, Force, 0); }
  public static void AddLevel(FlatBufferBuilder builder, ushort Level) { builder.AddUshort(3, Level, 0); }
  public static void AddNickanme(FlatBufferBuilder builder, StringOffset NickanmeOffset) { builder.AddOffset(4, NickanmeOffset.Value, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(5, PlayerID, 0); }
  public static void AddTitle(FlatBufferBuilder builder, ushort Title) { builder.AddUshort(6, Title, 0); }
  public static void AddHeros(FlatBufferBuilder builder, ushort Heros) { builder.AddUshort(7, Heros, 0); }
  public static void AddRank(FlatBufferBuilder builder, uint Rank) { builder.AddUint(8, Rank, 0); }
  public static void AddScore(FlatBufferBuilder builder, ulong Score) { builder.AddUlong(9, Score, 0); }
  /// <summary>
  /// Closes the table opened by StartArenaGetPlayerInfoReply and returns its offset.
  /// </summary>
  public static Offset<ArenaGetPlayerInfoReply> EndArenaGetPlayerInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaGetPlayerInfoReply>(o);
  }
};

}
