/*
 * Reads and writes the reply table for an arena attack, which has nine fields: a return code,
 * several 16-bit fields, an opponent hero id, a vector of 16-bit Addtion values, and two vectors
 * of tables, ArenaCombatLogInfo and ArenaOpponentHeroInfo. All three vectors must be built before
 * StartArenaAttackReply or CreateArenaAttackReply opens the table, because the builder allows only
 * one object in progress. Readers call GetRootAsArenaAttackReply, then index into the vectors
 * using the matching Length properties.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1806 to ArenaAttack.
public struct ArenaAttackReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaAttackReply GetRootAsArenaAttackReply(ByteBuffer _bb) { return GetRootAsArenaAttackReply(_bb, new ArenaAttackReply()); }
  public static ArenaAttackReply GetRootAsArenaAttackReply(ByteBuffer _bb, ArenaAttackReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaAttackReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slots map to vtable offsets as 4 plus 2 times the slot. ChoiceAddtion, slot 1, is at offset 6,
  /// and Heros, slot 8, is at offset 20.
  /// </summary>
  public ushort ChoiceAddtion { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort HerosLeft { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint OpponentHeroID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Result { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// This is a scalar vector: element j is read directly at vector start plus j times 2, with no
  /// bound check, so j must stay below AddtionLength. A missing vector gives 0.
  /// </summary>
  public ushort Addtion(int j) { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUshort(__p.__vector(o) + j * 2) : (ushort)0; }
  public int AddtionLength { get { int o = __p.__offset(14); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ushort Bonus { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// This is a table vector: the 4-byte entry at vector start plus j times 4 is followed through
  /// __indirect to reach the log entry. The result is null only when the field is absent, and j
  /// must be below CombatLogLength.
  /// </summary>
  public ArenaCombatLogInfo? CombatLog(int j) { int o = __p.__offset(18); return o != 0 ? (ArenaCombatLogInfo?)(new ArenaCombatLogInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int CombatLogLength { get { int o = __p.__offset(18); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Same layout as CombatLog but at slot 8. The returned ArenaOpponentHeroInfo shares this reply's
  /// ByteBuffer.
  /// </summary>
  public ArenaOpponentHeroInfo? Heros(int j) { int o = __p.__offset(20); return o != 0 ? (ArenaOpponentHeroInfo?)(new ArenaOpponentHeroInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int HerosLength { get { int o = __p.__offset(20); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<ArenaAttackReply> CreateArenaAttackReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort ChoiceAddtion = 0,
      ushort HerosLeft = 0,
      uint OpponentHeroID = 0,
      ushort Result = 0,
      VectorOffset AddtionOffset = default(VectorOffset),
      ushort Bonus = 0,
      VectorOffset CombatLogOffset = default(VectorOffset),
      VectorOffset HerosOffset = default(VectorOffset)) {
    builder.StartObject(9);
    // The three 4-byte vector offsets and the two 4-byte ids are added before the four 2-byte
    // fields, so the 2-byte values pack together at the end with little padding.
    ArenaAttackReply.AddHeros(builder, HerosOffset);
    ArenaAttackReply.AddCombatLog(builder, CombatLogOffset);
    ArenaAttackReply.AddAddtion(builder, AddtionOffset);
    ArenaAttackReply.AddOpponentHeroID(builder, OpponentHeroID);
    ArenaAttackReply.AddRetCode(builder, RetCode);
    ArenaAttackReply.AddBonus(builder, Bonus);
    ArenaAttackReply.AddResult(builder, Result);
    ArenaAttackReply.AddHerosLeft(builder, HerosLeft);
    ArenaAttackReply.AddChoiceAddtion(builder, ChoiceAddtion);
    return ArenaAttackReply.EndArenaAttackReply(builder);
  }

  public static void StartArenaAttackReply(FlatBufferBuilder builder) { builder.StartObject(9); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddChoiceAddtion(FlatBufferBuilder builder, ushort ChoiceAddtion) { builder.AddUshort(1, ChoiceAddtion, 0); }
  public static void AddHerosLeft(FlatBufferBuilder builder, ushort HerosLeft) { builder.AddUshort(2, HerosLeft, 0); }
  public static void AddOpponentHeroID(FlatBufferBuilder builder, uint OpponentHeroID) { builder.AddUint(3, OpponentHeroID, 0); }
  public static void AddResult(FlatBufferBuilder builder, ushort Result) { builder.AddUshort(4, Result, 0); }
  public static void AddAddtion(FlatBufferBuilder builder, VectorOffset AddtionOffset) { builder.AddOffset(5, AddtionOffset.Value, 0); }
  /// <summary>
  /// Values are pushed from the last index down because the builder writes toward lower addresses.
  /// For {5, 7} it writes 7 then 5, and Addtion(0) later reads 5.
  /// </summary>
  public static VectorOffset CreateAddtionVector(FlatBufferBuilder builder, ushort[] data) { builder.StartVector(2, data.Length, 2); for (int i = data.Length - 1; i >= 0; i--) builder.AddUshort(data[i]); return builder.EndVector(); }
  /// <summary>
  /// Manual alternative: after this call, add exactly numElems ushort values in reverse order, then
  /// call the builder's EndVector to get the VectorOffset.
  /// </summary>
  public static void StartAddtionVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(2, numElems, 2); }
  public static void AddBonus(FlatBufferBuilder builder, ushort Bonus) { builder.AddUshort(6, Bonus, 0); }
  public static void AddCombatLog(FlatBufferBuilder builder, VectorOffset CombatLogOffset) { builder.AddOffset(7, CombatLogOffset.Value, 0); }
  public static VectorOffset CreateCombatLogVector(FlatBufferBuilder builder, Offset<ArenaCombatLogInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartCombatLogVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddHeros(FlatBufferBuilder builder, VectorOffset HerosOffset) { builder.AddOffset(8, HerosOffset.Value, 0); }
  /// <summary>
  /// data must hold offsets of finished ArenaOpponentHeroInfo tables. An empty array still produces
  /// a vector, which reads back with HerosLength 0 rather than as a missing field.
  /// </summary>
  public static VectorOffset CreateHerosVector(FlatBufferBuilder builder, Offset<ArenaOpponentHeroInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartHerosVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<ArenaAttackReply> EndArenaAttackReply(FlatBufferBuilder builder) {
    // EndObject writes the vtable for the nine slots and returns the table's position. Wrapping it
    // in a typed offset lets it be finished as root or stored in another table.
    int o = builder.EndObject();
    return new Offset<ArenaAttackReply>(o);
  }
};

}
