/*
 * Holds a five-field reply: a return code, a vector of HeroInfo tables, a level, a PlayerInfo
 * table and a score. A writer must finish every nested part before opening this five-slot table:
 * first the HeroInfo tables and their vector, then the PlayerInfo table. A reader reads the
 * scalars directly, gets the heroes one element at a time, and gets the player as a nested struct
 * over the same buffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1BC8 to SocietyQuaAddtionUpgrade.
public struct SocietyQuaAddtionUpgradeReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyQuaAddtionUpgradeReply GetRootAsSocietyQuaAddtionUpgradeReply(ByteBuffer _bb) { return GetRootAsSocietyQuaAddtionUpgradeReply(_bb, new SocietyQuaAddtionUpgradeReply()); }
  public static SocietyQuaAddtionUpgradeReply GetRootAsSocietyQuaAddtionUpgradeReply(ByteBuffer _bb, SocietyQuaAddtionUpgradeReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyQuaAddtionUpgradeReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Element j is found at __vector(o) + j*4 and followed through __indirect. j must stay below
  /// HerosLength, and null comes back when the vector is missing.
  /// </summary>
  public HeroInfo? Heros(int j) { int o = __p.__offset(6); return o != 0 ? (HeroInfo?)(new HeroInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// Returns 0 when the vector was not written, so an empty list and a missing one look the same to
  /// a loop.
  /// </summary>
  public int HerosLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ushort Level { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Returns null when no player table was attached. Otherwise the PlayerInfo struct reads from the
  /// same buffer.
  /// </summary>
  public PlayerInfo? Player { get { int o = __p.__offset(10); return o != 0 ? (PlayerInfo?)(new PlayerInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ulong Score { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<SocietyQuaAddtionUpgradeReply> CreateSocietyQuaAddtionUpgradeReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset HerosOffset = default(VectorOffset),
      ushort Level = 0,
      Offset<PlayerInfo> PlayerOffset = default(Offset<PlayerInfo>),
      ulong Score = 0) {
    builder.StartObject(5);
    // Score is 8 bytes and goes first. The three 4-byte values follow (player offset, hero vector
    // offset, RetCode), and the ushort Level comes last, keeping padding small. With RetCode 0,
    // Level 3 and Score 0, only Level is written among the scalars, and the other two read back as
    // 0.
    SocietyQuaAddtionUpgradeReply.AddScore(builder, Score);
    SocietyQuaAddtionUpgradeReply.AddPlayer(builder, PlayerOffset);
    SocietyQuaAddtionUpgradeReply.AddHeros(builder, HerosOffset);
    SocietyQuaAddtionUpgradeReply.AddRetCode(builder, RetCode);
    SocietyQuaAddtionUpgradeReply.AddLevel(builder, Level);
    return SocietyQuaAddtionUpgradeReply.EndSocietyQuaAddtionUpgradeReply(builder);
  }

  public static void StartSocietyQuaAddtionUpgradeReply(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddHeros(FlatBufferBuilder builder, VectorOffset HerosOffset) { builder.AddOffset(1, HerosOffset.Value, 0); }
  /// <summary>
  /// Pushes offsets from the last hero down because the builder grows toward the front, so data[0]
  /// becomes element 0. StartHerosVector is the manual alternative: call it, AddOffset each element
  /// in reverse, then EndVector.
  /// </summary>
  public static VectorOffset CreateHerosVector(FlatBufferBuilder builder, Offset<HeroInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartHerosVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddLevel(FlatBufferBuilder builder, ushort Level) { builder.AddUshort(2, Level, 0); }
  public static void AddPlayer(FlatBufferBuilder builder, Offset<PlayerInfo> PlayerOffset) { builder.AddOffset(3, PlayerOffset.Value, 0); }
  public static void AddScore(FlatBufferBuilder builder, ulong Score) { builder.AddUlong(4, Score, 0); }
  public static Offset<SocietyQuaAddtionUpgradeReply> EndSocietyQuaAddtionUpgradeReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyQuaAddtionUpgradeReply>(o);
  }
};

}
