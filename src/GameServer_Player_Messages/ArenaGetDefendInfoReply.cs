/*
 * Wraps the arena defend-info reply table. Slot 0 holds a uint return code and slot 1 holds a
 * vector of offsets to ArenaDefendInfo tables. To read, call GetRoot and then the field accessors,
 * which return 0, null or length 0 for a field that is absent. To write, build the element tables
 * and the vector first, then call Create, or Start, the Add methods and End, on the same builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1801 to ArenaGetDefendInfo.
public struct ArenaGetDefendInfoReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaGetDefendInfoReply GetRootAsArenaGetDefendInfoReply(ByteBuffer _bb) { return GetRootAsArenaGetDefendInfoReply(_bb, new ArenaGetDefendInfoReply()); }
  /// <summary>
  /// The int at Position is a relative offset to the root table, so the table starts at that offset
  /// plus Position. obj is a struct passed by value, so only the returned copy is set up.
  /// </summary>
  public static ArenaGetDefendInfoReply GetRootAsArenaGetDefendInfoReply(ByteBuffer _bb, ArenaGetDefendInfoReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaGetDefendInfoReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Element j's 4-byte slot is at vector start + j*4. It holds a relative offset, and __indirect
  /// follows it to the child table. Callers keep j below DefendInfoLength.
  /// </summary>
  public ArenaDefendInfo? DefendInfo(int j) { int o = __p.__offset(6); return o != 0 ? (ArenaDefendInfo?)(new ArenaDefendInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int DefendInfoLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<ArenaGetDefendInfoReply> CreateArenaGetDefendInfoReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset DefendInfoOffset = default(VectorOffset)) {
    // Both Add calls use 0 as the default, so a zero RetCode or a default(VectorOffset) is left
    // out of the table and reads back as 0 or length 0.
    builder.StartObject(2);
    ArenaGetDefendInfoReply.AddDefendInfo(builder, DefendInfoOffset);
    ArenaGetDefendInfoReply.AddRetCode(builder, RetCode);
    return ArenaGetDefendInfoReply.EndArenaGetDefendInfoReply(builder);
  }

  public static void StartArenaGetDefendInfoReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddDefendInfo(FlatBufferBuilder builder, VectorOffset DefendInfoOffset) { builder.AddOffset(1, DefendInfoOffset.Value, 0); }
  /// <summary>
  /// The builder writes back to front, so adding from the last element leaves the elements in array
  /// order: {A,B,C} is added as C,B,A and read back as A,B,C. Call this before StartObject.
  /// </summary>
  public static VectorOffset CreateDefendInfoVector(FlatBufferBuilder builder, Offset<ArenaDefendInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartDefendInfoVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<ArenaGetDefendInfoReply> EndArenaGetDefendInfoReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaGetDefendInfoReply>(o);
  }
};

}
