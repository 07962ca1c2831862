/*
 * Describes one entry of the palace player list: server ID and name, player ID, nickname, avatar
 * string and a worship count. Each accessor reads its slot from the wrapped buffer on demand,
 * returning 0 for a missing number and null for a missing string. To write an entry, the three
 * strings are created with the builder first and passed as StringOffset values to
 * CreatePalacePlayerInfo. Its result can then go into PalaceGetListReply.CreatePlayerVector.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from PalaceGetListReply.Player.
public struct PalacePlayerInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PalacePlayerInfo GetRootAsPalacePlayerInfo(ByteBuffer _bb) { return GetRootAsPalacePlayerInfo(_bb, new PalacePlayerInfo()); }
  /// <summary>
  /// Meant for a buffer whose root is a PalacePlayerInfo; entries inside a PalaceGetListReply are
  /// reached through Player(j) instead.
  /// </summary>
  public static PalacePlayerInfo GetRootAsPalacePlayerInfo(ByteBuffer _bb, PalacePlayerInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PalacePlayerInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint ServerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// __string follows the stored offset to a length-prefixed UTF-8 string and decodes it on each
  /// call, so repeated reads decode again.
  /// </summary>
  public string ServerName { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint PlayerID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string Nickname { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public string Avatar { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  /// <summary>
  /// Worships is a 32-bit count, wider than the 16-bit Worship field of PalaceGetListReply.
  /// </summary>
  public uint Worships { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<PalacePlayerInfo> CreatePalacePlayerInfo(FlatBufferBuilder builder,
      uint ServerID = 0,
      StringOffset ServerNameOffset = default(StringOffset),
      uint PlayerID = 0,
      StringOffset NicknameOffset = default(StringOffset),
      StringOffset AvatarOffset = default(StringOffset),
      uint Worships = 0) {
    // All six fields are 4 bytes wide (numbers or offsets), so the add order has no padding
    // effect. A default StringOffset has value 0, and AddOffset then leaves that slot out, which
    // readers see as null.
    builder.StartObject(6);
    PalacePlayerInfo.AddWorships(builder, Worships);
    PalacePlayerInfo.AddAvatar(builder, AvatarOffset);
    PalacePlayerInfo.AddNickname(builder, NicknameOffset);
    PalacePlayerInfo.AddPlayerID(builder, PlayerID);
    PalacePlayerInfo.AddServerName(builder, ServerNameOffset);
    PalacePlayerInfo.AddServerID(builder, ServerID);
    return PalacePlayerInfo.EndPalacePlayerInfo(builder);
  }

  public static void StartPalacePlayerInfo(FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void AddServerID(FlatBufferBuilder builder, uint ServerID) { builder.AddUint(0, ServerID, 0); }
  public static void AddServerName(FlatBufferBuilder builder, StringOffset ServerNameOffset) { builder.AddOffset(1, ServerNameOffset.Value, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(2, PlayerID, 0); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(3, NicknameOffset.Value, 0); }
  public static void AddAvatar(FlatBufferBuilder builder, StringOffset AvatarOffset) { builder.AddOffset(4, AvatarOffset.Value, 0); }
  public static void AddWorships(FlatBufferBuilder builder, uint Worships) { builder.AddUint(5, Worships, 0); }
  public static Offset<PalacePlayerInfo> EndPalacePlayerInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PalacePlayerInfo>(o);
  }
};

}
