/*
 * Holds a player's profile: three strings, a title list and a set of numeric stats and resources,
 * nineteen fields in all. Readers get it from a parent reply's Player field or from
 * GetRootAsPlayerInfo, and each property returns 0 or null when the writer left it out. Writers
 * first create the Avatar, GuildName and Nickname strings and the TitleList vector, then call
 * CreatePlayerInfo, or StartPlayerInfo, the Add methods and EndPlayerInfo, because the builder
 * finishes one object before starting the next.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from GetPlayerInfoReply.Player, GetWeddingNotifyReply.Player....
public struct PlayerInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PlayerInfo GetRootAsPlayerInfo(ByteBuffer _bb) { return GetRootAsPlayerInfo(_bb, new PlayerInfo()); }
  public static PlayerInfo GetRootAsPlayerInfo(ByteBuffer _bb, PlayerInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PlayerInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Each getter asks the vtable for its slot at offset 4 + 2 * slot, and an offset of 0 means the
  /// field is absent. Attack in slot 0 sits at offset 4, and Diamond in slot 18 at offset 40.
  /// </summary>
  public ulong Attack { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// String getters decode a new string on every call and return null for a missing field, so an
  /// empty nickname and a missing one are different.
  /// </summary>
  public string Avatar { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ulong Exp { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public string GuildName { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint Intimacy { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Level { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public string Nickname { get { int o = __p.__offset(16); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint PlayerID { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Title is a single 16-bit value, separate from the 32-bit entries in TitleList.
  /// </summary>
  public ushort Title { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort VIP { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ulong Intelligence { get { int o = __p.__offset(24); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong Policy { get { int o = __p.__offset(26); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong Charm { get { int o = __p.__offset(28); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint StageID { get { int o = __p.__offset(30); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// TitleList holds plain 32-bit values, so each element is read directly at the vector start plus
  /// j * 4, with no indirection; index 5 reads 20 bytes in. It returns 0 when the vector is absent,
  /// and j should stay below TitleListLength.
  /// </summary>
  public uint TitleList(int j) { int o = __p.__offset(32); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int TitleListLength { get { int o = __p.__offset(32); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// The player's silver, grain, soldiers and diamonds (PropStatic.UpdateUserInfo; UIMain's top bar).
  public ulong Money { get { int o = __p.__offset(34); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong Food { get { int o = __p.__offset(36); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong Soldier { get { int o = __p.__offset(38); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong Diamond { get { int o = __p.__offset(40); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<PlayerInfo> CreatePlayerInfo(FlatBufferBuilder builder,
      ulong Attack = 0,
      StringOffset AvatarOffset = default(StringOffset),
      ulong Exp = 0,
      StringOffset GuildNameOffset = default(StringOffset),
      uint Intimacy = 0,
      ushort Level = 0,
      StringOffset NicknameOffset = default(StringOffset),
      uint PlayerID = 0,
      ushort Title = 0,
      ushort VIP = 0,
      ulong Intelligence = 0,
      ulong Policy = 0,
      ulong Charm = 0,
      uint StageID = 0,
      VectorOffset TitleListOffset = default(VectorOffset),
      ulong Money = 0,
      ulong Food = 0,
      ulong Soldier = 0,
      ulong Diamond = 0) {
    // The nine 8-byte fields go in first, then the 4-byte values and offsets, then the three
    // 2-byte fields, so alignment padding stays small. Changing this order does not change what
    // the getters return.
    builder.StartObject(19);
    PlayerInfo.AddDiamond(builder, Diamond);
    PlayerInfo.AddSoldier(builder, Soldier);
    PlayerInfo.AddFood(builder, Food);
    PlayerInfo.AddMoney(builder, Money);
    PlayerInfo.AddCharm(builder, Charm);
    PlayerInfo.AddPolicy(builder, Policy);
    PlayerInfo.AddIntelligence(builder, Intelligence);
    PlayerInfo.AddExp(builder, Exp);
    PlayerInfo.AddAttack(builder, Attack);
    PlayerInfo.AddTitleList(builder, TitleListOffset);
    PlayerInfo.AddStageID(builder, StageID);
    PlayerInfo.AddPlayerID(builder, PlayerID);
    PlayerInfo.AddNickname(builder, NicknameOffset);
    PlayerInfo.AddIntimacy(builder, Intimacy);
    PlayerInfo.AddGuildName(builder, GuildNameOffset);
    PlayerInfo.AddAvatar(builder, AvatarOffset);
    PlayerInfo.AddVIP(builder, VIP);
    PlayerInfo.AddTitle(builder, Title);
    PlayerInfo.AddLevel(builder, Level);
    return PlayerInfo.EndPlayerInfo(builder);
  }

  public static void StartPlayerInfo(FlatBufferBuilder builder) { builder.StartObject(19); }
  public static void AddAttack(FlatBufferBuilder builder, ulong Attack) { builder.AddUlong(0, Attack, 0); }
  public static void AddAvatar(FlatBufferBuilder builder, StringOffset AvatarOffset) { builder.AddOffset(1, AvatarOffset.Value, 0); }
  public static void AddExp(FlatBufferBuilder builder, ulong Exp) { builder.AddUlong(2, Exp, 0); }
  public static void AddGuildName(FlatBufferBuilder builder, StringOffset GuildNameOffset) { builder.AddOffset(3, GuildNameOffset.Value, 0); }
  public static void AddIntimacy(FlatBufferBuilder builder, uint Intimacy) { builder.AddUint(4, Intimacy, 0); }
  public static void AddLevel(FlatBufferBuilder builder, ushort Level) { builder.AddUshort(5, Level, 0); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(6, NicknameOffset.Value, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(7, PlayerID, 0); }
  public static void AddTitle(FlatBufferBuilder builder, ushort Title) { builder.AddUshort(8, Title, 0); }
  public static void AddVIP(FlatBufferBuilder builder, ushort VIP) { builder.AddUshort(9, VIP, 0); }
  public static void AddIntelligence(FlatBufferBuilder builder, ulong Intelligence) { builder.AddUlong(10, Intelligence, 0); }
  public static void AddPolicy(FlatBufferBuilder builder, ulong Policy) { builder.AddUlong(11, Policy, 0); }
  public static void AddCharm(FlatBufferBuilder builder, ulong Charm) { builder.AddUlong(12, Charm, 0); }
  public static void AddStageID(FlatBufferBuilder builder, uint StageID) { builder.AddUint(13, StageID, 0); }
  /// <summary>
  /// A default TitleListOffset has Value 0, so the field is left out and TitleListLength then reads
  /// 0, the same as an empty list.
  /// </summary>
  public static void AddTitleList(FlatBufferBuilder builder, VectorOffset TitleListOffset) { builder.AddOffset(14, TitleListOffset.Value, 0); }
  /// <summary>
  /// Money, Food, Soldier and Diamond occupy slots 15 to 18, after TitleList in slot 14, so their
  /// vtable offsets run from 34 to 40.
  /// </summary>
  public static void AddMoney(FlatBufferBuilder builder, ulong Money) { builder.AddUlong(15, Money, 0); }
  public static void AddFood(FlatBufferBuilder builder, ulong Food) { builder.AddUlong(16, Food, 0); }
  public static void AddSoldier(FlatBufferBuilder builder, ulong Soldier) { builder.AddUlong(17, Soldier, 0); }
  public static void AddDiamond(FlatBufferBuilder builder, ulong Diamond) { builder.AddUlong(18, Diamond, 0); }
  /// <summary>
  /// Values are added last to first because the builder writes backwards, so data[0] reads back as
  /// TitleList(0). Element size and alignment are both 4 bytes.
  /// </summary>
  public static VectorOffset CreateTitleListVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  /// <summary>
  /// After StartTitleListVector, add exactly numElems uint values in reverse with the builder, then
  /// call its EndVector to get the VectorOffset.
  /// </summary>
  public static void StartTitleListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  /// <summary>
  /// EndObject writes the vtable, and the builder may reuse an identical vtable it has already
  /// written. The returned offset is what a parent's Add method or the builder's Finish takes.
  /// </summary>
  public static Offset<PlayerInfo> EndPlayerInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PlayerInfo>(o);
  }
};

}
