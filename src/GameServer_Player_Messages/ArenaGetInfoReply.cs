/*
 * Reads and builds the arena info reply, a table of sixteen fields in slots 0 to 15. It holds
 * ushort, uint and ulong scalars, one string, and four offsets to child tables:
 * ArenaHeroStatusInfo, ItemInfo and two OperationColdingInfo. Each accessor finds its field
 * through the vtable entry at 4 + 2 * slot and returns 0 or null when the field is absent.
 * Builders create the nickname string and the child tables first, then either pass their offsets
 * to CreateArenaGetInfoReply or call Start, the Add methods and End.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1800 to ArenaGetInfo.
public struct ArenaGetInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaGetInfoReply GetRootAsArenaGetInfoReply(ByteBuffer _bb) { return GetRootAsArenaGetInfoReply(_bb, new ArenaGetInfoReply()); }
  /// <summary>
  /// The int at Position gives the root table's distance from Position. The passed struct is a
  /// copy, so only the returned value is set up.
  /// </summary>
  public static ArenaGetInfoReply GetRootAsArenaGetInfoReply(ByteBuffer _bb, ArenaGetInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaGetInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint HeroID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// __indirect follows the stored relative offset to the ArenaHeroStatusInfo table. null means the
  /// field was never added.
  /// </summary>
  public ArenaHeroStatusInfo? HeroStatus { get { int o = __p.__offset(8); return o != 0 ? (ArenaHeroStatusInfo?)(new ArenaHeroStatusInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// OperationInfo and RecoveryInfo share the OperationColdingInfo type but sit in separate slots,
  /// 3 and 15, which are vtable offsets 10 and 34.
  /// </summary>
  public OperationColdingInfo? OperationInfo { get { int o = __p.__offset(10); return o != 0 ? (OperationColdingInfo?)(new OperationColdingInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ushort Type { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Launched { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint HeroRankID { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort HeroLevel { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint HeroQua { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint OpponentPlayerID { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// The string is reached through a stored offset and decoded from the buffer on each access. An
  /// absent field gives null.
  /// </summary>
  public string OpponentNickname { get { int o = __p.__offset(24); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  /// <summary>
  /// Slot 11 maps to vtable offset 26 (4 + 2*11), and the value is read as 8 bytes from there.
  /// </summary>
  public ulong OpponentArenaScore { get { int o = __p.__offset(26); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort OpponentHeros { get { int o = __p.__offset(28); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong ArenaScore { get { int o = __p.__offset(30); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ItemInfo? ArenaItem { get { int o = __p.__offset(32); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public OperationColdingInfo? RecoveryInfo { get { int o = __p.__offset(34); return o != 0 ? (OperationColdingInfo?)(new OperationColdingInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<ArenaGetInfoReply> CreateArenaGetInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      uint HeroID = 0,
      Offset<ArenaHeroStatusInfo> HeroStatusOffset = default(Offset<ArenaHeroStatusInfo>),
      Offset<OperationColdingInfo> OperationInfoOffset = default(Offset<OperationColdingInfo>),
      ushort Type = 0,
      ushort Launched = 0,
      uint HeroRankID = 0,
      ushort HeroLevel = 0,
      uint HeroQua = 0,
      uint OpponentPlayerID = 0,
      StringOffset OpponentNicknameOffset = default(StringOffset),
      ulong OpponentArenaScore = 0,
      ushort OpponentHeros = 0,
      ulong ArenaScore = 0,
      Offset<ItemInfo> ArenaItemOffset = default(Offset<ItemInfo>),
      Offset<OperationColdingInfo> RecoveryInfoOffset = default(Offset<OperationColdingInfo>)) {
    // The count of 16 reserves vtable entries for slots 0 to 15.
    builder.StartObject(16);
    // Fields are added widest first: the two ulongs, then the 4-byte uints and offsets, then the
    // ushorts. This cuts alignment padding. Readers find each field by its slot number, so this
    // order does not change how any field is read.
    ArenaGetInfoReply.AddArenaScore(builder, ArenaScore);
    ArenaGetInfoReply.AddOpponentArenaScore(builder, OpponentArenaScore);
    ArenaGetInfoReply.AddRecoveryInfo(builder, RecoveryInfoOffset);
    ArenaGetInfoReply.AddArenaItem(builder, ArenaItemOffset);
    ArenaGetInfoReply.AddOpponentNickname(builder, OpponentNicknameOffset);
    ArenaGetInfoReply.AddOpponentPlayerID(builder, OpponentPlayerID);
    ArenaGetInfoReply.AddHeroQua(builder, HeroQua);
    ArenaGetInfoReply.AddHeroRankID(builder, HeroRankID);
    ArenaGetInfoReply.AddOperationInfo(builder, OperationInfoOffset);
    ArenaGetInfoReply.AddHeroStatus(builder, HeroStatusOffset);
    ArenaGetInfoReply.AddHeroID(builder, HeroID);
    ArenaGetInfoReply.AddRetCode(builder, RetCode);
    ArenaGetInfoReply.AddOpponentHeros(builder, OpponentHeros);
    ArenaGetInfoReply.AddHeroLevel(builder, HeroLevel);
    ArenaGetInfoReply.AddLaunched(builder, Launched);
    ArenaGetInfoReply.AddType(builder, Type);
    return ArenaGetInfoReply.EndArenaGetInfoReply(builder);
  }

  /// <summary>
  /// On the manual path, build the string and the child tables first, call this, then call any Add
  /// methods in any order, then EndArenaGetInfoReply.
  /// </summary>
  public static void StartArenaGetInfoReply(FlatBufferBuilder builder) { builder.StartObject(16); }
  /// <summary>
  /// Every Add passes 0 as the default, so a field whose value is 0 or whose offset is default is
  /// left out. For example, a HeroLevel of 0 is not stored and reads back as 0.
  /// </summary>
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(1, HeroID, 0); }
  public static void AddHeroStatus(FlatBufferBuilder builder, Offset<ArenaHeroStatusInfo> HeroStatusOffset) { builder.AddOffset(2, HeroStatusOffset.Value, 0); }
  public static void AddOperationInfo(FlatBufferBuilder builder, Offset<OperationColdingInfo> OperationInfoOffset) { builder.AddOffset(3, OperationInfoOffset.Value, 0); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(4, Type, 0); }
  public static void AddLaunched(FlatBufferBuilder builder, ushort Launched) { builder.AddUshort(5, Launched, 0); }
  public static void AddHeroRankID(FlatBufferBuilder builder, uint HeroRankID) { builder.AddUint(6, HeroRankID, 0); }
  public static void AddHeroLevel(FlatBufferBuilder builder, ushort HeroLevel) { builder.AddUshort(7, HeroLevel, 0); }
  public static void AddHeroQua(FlatBufferBuilder builder, uint HeroQua) { builder.AddUint(8, HeroQua, 0); }
  public static void AddOpponentPlayerID(FlatBufferBuilder builder, uint OpponentPlayerID) { builder.AddUint(9, OpponentPlayerID, 0); }
  /// <summary>
  /// Takes the offset returned by builder.CreateString, which must be made before
  /// StartArenaGetInfoReply.
  /// </summary>
  public static void AddOpponentNickname(FlatBufferBuilder builder, StringOffset OpponentNicknameOffset) { builder.AddOffset(10, OpponentNicknameOffset.Value, 0); }
  public static void AddOpponentArenaScore(FlatBufferBuilder builder, ulong OpponentArenaScore) { builder.AddUlong(11, OpponentArenaScore, 0); }
  public static void AddOpponentHeros(FlatBufferBuilder builder, ushort OpponentHeros) { builder.AddUshort(12, OpponentHeros, 0); }
  public static void AddArenaScore(FlatBufferBuilder builder, ulong ArenaScore) { builder.AddUlong(13, ArenaScore, 0); }
  public static void AddArenaItem(FlatBufferBuilder builder, Offset<ItemInfo> ArenaItemOffset) { builder.AddOffset(14, ArenaItemOffset.Value, 0); }
  public static void AddRecoveryInfo(FlatBufferBuilder builder, Offset<OperationColdingInfo> RecoveryInfoOffset) { builder.AddOffset(15, RecoveryInfoOffset.Value, 0); }
  /// <summary>
  /// EndObject writes the vtable and returns the table's offset. That offset can be passed to the
  /// builder's Finish or stored in another table.
  /// </summary>
  public static Offset<ArenaGetInfoReply> EndArenaGetInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaGetInfoReply>(o);
  }
};

}
