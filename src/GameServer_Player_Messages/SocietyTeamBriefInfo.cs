/*
 * Reads and writes a FlatBuffers table of five fields that describes a team in brief: a 64-bit
 * AvailableTime, the chairman's ID, nickname and level, and a vector of 32-bit Members values.
 * Readers wrap a buffer position through GetRootAs or __assign, and each getter looks up its slot
 * in the vtable, returning 0 or null when the slot is missing. Writers first create the nickname
 * string and the Members vector. They then call CreateSocietyTeamBriefInfo, or run Start, the Add
 * calls and End.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from SocietyFindTeamReply.Team.
public struct SocietyTeamBriefInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyTeamBriefInfo GetRootAsSocietyTeamBriefInfo(ByteBuffer _bb) { return GetRootAsSocietyTeamBriefInfo(_bb, new SocietyTeamBriefInfo()); }
  /// <summary>
  /// The root uoffset stored at the buffer's Position is relative to that position, so adding the
  /// two gives the table start; for example, Position 0 holding 16 puts the table at 16.
  /// </summary>
  public static SocietyTeamBriefInfo GetRootAsSocietyTeamBriefInfo(ByteBuffer _bb, SocietyTeamBriefInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyTeamBriefInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable offset 4 is slot 0, and each later field sits 2 bytes further on (slot n at 4 + 2n). A
  /// zero from __offset means the field was not written, which happens whenever the value equalled
  /// the default 0.
  /// </summary>
  public ulong AvailableTime { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint ChairmanID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string ChairmanNickname { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ushort ChairmanLevel { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Elements lie 4 bytes apart from the vector start that __vector finds. j goes straight into the
  /// address, so keep it in the range 0 to MembersLength - 1.
  /// </summary>
  public uint Members(int j) { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int MembersLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<SocietyTeamBriefInfo> CreateSocietyTeamBriefInfo(FlatBufferBuilder builder,
      ulong AvailableTime = 0,
      uint ChairmanID = 0,
      StringOffset ChairmanNicknameOffset = default(StringOffset),
      ushort ChairmanLevel = 0,
      VectorOffset MembersOffset = default(VectorOffset)) {
    // Adds the 8-byte field first, then the 4-byte values and offsets, then the 2-byte level,
    // which keeps alignment padding small. The slot numbers, not this order, decide where readers
    // find each field.
    builder.StartObject(5);
    SocietyTeamBriefInfo.AddAvailableTime(builder, AvailableTime);
    SocietyTeamBriefInfo.AddMembers(builder, MembersOffset);
    SocietyTeamBriefInfo.AddChairmanNickname(builder, ChairmanNicknameOffset);
    SocietyTeamBriefInfo.AddChairmanID(builder, ChairmanID);
    SocietyTeamBriefInfo.AddChairmanLevel(builder, ChairmanLevel);
    return SocietyTeamBriefInfo.EndSocietyTeamBriefInfo(builder);
  }

  public static void StartSocietyTeamBriefInfo(FlatBufferBuilder builder) { builder.StartObject(5); }
  public static void AddAvailableTime(FlatBufferBuilder builder, ulong AvailableTime) { builder.AddUlong(0, AvailableTime, 0); }
  public static void AddChairmanID(FlatBufferBuilder builder, uint ChairmanID) { builder.AddUint(1, ChairmanID, 0); }
  public static void AddChairmanNickname(FlatBufferBuilder builder, StringOffset ChairmanNicknameOffset) { builder.AddOffset(2, ChairmanNicknameOffset.Value, 0); }
  public static void AddChairmanLevel(FlatBufferBuilder builder, ushort ChairmanLevel) { builder.AddUshort(3, ChairmanLevel, 0); }
  public static void AddMembers(FlatBufferBuilder builder, VectorOffset MembersOffset) { builder.AddOffset(4, MembersOffset.Value, 0); }
  /// <summary>
  /// The builder fills the buffer from the end toward the front, so pushing from the last element
  /// down leaves data[0] at index 0. An empty array still yields a zero-length vector, unlike
  /// leaving the field out.
  /// </summary>
  public static VectorOffset CreateMembersVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  /// <summary>
  /// After this call the caller pushes numElems values with AddUint in reverse order and closes
  /// with builder.EndVector, all before StartSocietyTeamBriefInfo.
  /// </summary>
  public static void StartMembersVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<SocietyTeamBriefInfo> EndSocietyTeamBriefInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyTeamBriefInfo>(o);
  }
};

}
