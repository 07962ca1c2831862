/*
 * Wraps a reply table with a uint RetCode in slot 0 and a vector of AchievementInfo tables in slot
 * 1. A writer builds each AchievementInfo and then the vector before starting this table, because
 * a FlatBuffers builder cannot nest one object inside another while it is open. The reader indexes
 * entries with Achievement(j), staying below AchievementLength.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1A10 to GetAchievement.
public struct GetAchievementReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetAchievementReply GetRootAsGetAchievementReply(ByteBuffer _bb) { return GetRootAsGetAchievementReply(_bb, new GetAchievementReply()); }
  public static GetAchievementReply GetRootAsGetAchievementReply(ByteBuffer _bb, GetAchievementReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetAchievementReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Vtable offset 6 is slot 1, and each element is a 4-byte relative offset, so entry 2 is read at
  /// the vector start plus 8 and followed with __indirect. This returns null only when the vector
  /// field is absent; j is not range-checked, so keep it below AchievementLength.
  /// </summary>
  public AchievementInfo? Achievement(int j) { int o = __p.__offset(6); return o != 0 ? (AchievementInfo?)(new AchievementInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int AchievementLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetAchievementReply> CreateGetAchievementReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset AchievementOffset = default(VectorOffset)) {
    builder.StartObject(2);
    GetAchievementReply.AddAchievement(builder, AchievementOffset);
    GetAchievementReply.AddRetCode(builder, RetCode);
    return GetAchievementReply.EndGetAchievementReply(builder);
  }

  public static void StartGetAchievementReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddAchievement(FlatBufferBuilder builder, VectorOffset AchievementOffset) { builder.AddOffset(1, AchievementOffset.Value, 0); }
  /// <summary>
  /// Elements are pushed from last to first because the builder writes back to front, which leaves
  /// data[0] as the first element when read.
  /// </summary>
  public static VectorOffset CreateAchievementVector(FlatBufferBuilder builder, Offset<AchievementInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartAchievementVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GetAchievementReply> EndGetAchievementReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetAchievementReply>(o);
  }
};

}
