/*
 * Maps nine fields of a FlatBuffers table for one visit entry: two IDs, two strings, an 8-byte
 * time value and three ushort fields (LevelLimit, Level, Sex). Properties read vtable slots 0 to 8
 * at vtable offsets 4 to 20 and fall back to 0 or null. CreateChildVisitInfo and the Start, Add,
 * End sequence produce the same table layout, and in both cases the strings must be created in the
 * builder beforehand.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from RelationGetVisitListReply.Visit.
public struct ChildVisitInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChildVisitInfo GetRootAsChildVisitInfo(ByteBuffer _bb) { return GetRootAsChildVisitInfo(_bb, new ChildVisitInfo()); }
  public static ChildVisitInfo GetRootAsChildVisitInfo(ByteBuffer _bb, ChildVisitInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChildVisitInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint Attrib { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong ChildID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public string ChildName { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public string Nickname { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint PlayerID { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 5 sits at vtable offset 14 = 4 + 2 × 5. The value is read as 8 bytes at the table
  /// position plus the stored field offset.
  /// </summary>
  public ulong VaildTime { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort LevelLimit { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Level { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort Sex { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  /// <summary>
  /// A string argument that is left out defaults to a StringOffset of value 0. AddOffset treats
  /// that as the default and omits it, so the reader later returns null for that string.
  /// </summary>
  public static Offset<ChildVisitInfo> CreateChildVisitInfo(FlatBufferBuilder builder,
      uint Attrib = 0,
      ulong ChildID = 0,
      StringOffset ChildNameOffset = default(StringOffset),
      StringOffset NicknameOffset = default(StringOffset),
      uint PlayerID = 0,
      ulong VaildTime = 0,
      ushort LevelLimit = 0,
      ushort Level = 0,
      ushort Sex = 0) {
    // Both ulong fields go first, then the uint fields and the two string offsets, then the three
    // ushort fields. This size order keeps the 8-byte values aligned with little padding.
    builder.StartObject(9);
    ChildVisitInfo.AddVaildTime(builder, VaildTime);
    ChildVisitInfo.AddChildID(builder, ChildID);
    ChildVisitInfo.AddPlayerID(builder, PlayerID);
    ChildVisitInfo.AddNickname(builder, NicknameOffset);
    ChildVisitInfo.AddChildName(builder, ChildNameOffset);
    ChildVisitInfo.AddAttrib(builder, Attrib);
    ChildVisitInfo.AddSex(builder, Sex);
    ChildVisitInfo.AddLevel(builder, Level);
    ChildVisitInfo.AddLevelLimit(builder, LevelLimit);
    return ChildVisitInfo.EndChildVisitInfo(builder);
  }

  /// <summary>
  /// StartObject(9) must match the nine slots 0 to 8 that the Add methods use; a higher slot index
  /// would fall outside the vtable being built.
  /// </summary>
  public static void StartChildVisitInfo(FlatBufferBuilder builder) { builder.StartObject(9); }
  public static void AddAttrib(FlatBufferBuilder builder, uint Attrib) { builder.AddUint(0, Attrib, 0); }
  public static void AddChildID(FlatBufferBuilder builder, ulong ChildID) { builder.AddUlong(1, ChildID, 0); }
  public static void AddChildName(FlatBufferBuilder builder, StringOffset ChildNameOffset) { builder.AddOffset(2, ChildNameOffset.Value, 0); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(3, NicknameOffset.Value, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(4, PlayerID, 0); }
  public static void AddVaildTime(FlatBufferBuilder builder, ulong VaildTime) { builder.AddUlong(5, VaildTime, 0); }
  public static void AddLevelLimit(FlatBufferBuilder builder, ushort LevelLimit) { builder.AddUshort(6, LevelLimit, 0); }
  public static void AddLevel(FlatBufferBuilder builder, ushort Level) { builder.AddUshort(7, Level, 0); }
  public static void AddSex(FlatBufferBuilder builder, ushort Sex) { builder.AddUshort(8, Sex, 0); }
  public static Offset<ChildVisitInfo> EndChildVisitInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChildVisitInfo>(o);
  }
};

}
