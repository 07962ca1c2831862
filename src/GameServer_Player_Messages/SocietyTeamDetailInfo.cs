/*
 * Reads and writes a FlatBuffers table that holds a team's detail: a 64-bit AvailableTime, one
 * SocietyTeamPlayerInfo chairman, and vectors of SocietyLogInfo and SocietyTeamPlayerInfo tables.
 * The getters for nested tables follow a stored uoffset with __indirect and return null when the
 * slot is absent. The structs they return read from the same ByteBuffer. Builders must finish the
 * chairman table and both vectors before opening this table, because a builder allows only one
 * open object at a time.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from SocietyCreateTeamReply.Team.
public struct SocietyTeamDetailInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyTeamDetailInfo GetRootAsSocietyTeamDetailInfo(ByteBuffer _bb) { return GetRootAsSocietyTeamDetailInfo(_bb, new SocietyTeamDetailInfo()); }
  public static SocietyTeamDetailInfo GetRootAsSocietyTeamDetailInfo(ByteBuffer _bb, SocietyTeamDetailInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyTeamDetailInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong AvailableTime { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// The slot holds a uoffset to the chairman table. __indirect adds it to its own position, so the
  /// returned struct points into the same buffer.
  /// </summary>
  public SocietyTeamPlayerInfo? Chairman { get { int o = __p.__offset(6); return o != 0 ? (SocietyTeamPlayerInfo?)(new SocietyTeamPlayerInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  /// <summary>
  /// Each vector element is a 4-byte uoffset at __vector(o) + j*4, which __indirect dereferences.
  /// Null means the Log slot is absent, not that entry j is empty.
  /// </summary>
  public SocietyLogInfo? Log(int j) { int o = __p.__offset(8); return o != 0 ? (SocietyLogInfo?)(new SocietyLogInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// Returns 0 both for an absent vector and for an empty one, so a loop up to this length never
  /// calls Log on a missing field.
  /// </summary>
  public int LogLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  public SocietyTeamPlayerInfo? Participant(int j) { int o = __p.__offset(10); return o != 0 ? (SocietyTeamPlayerInfo?)(new SocietyTeamPlayerInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ParticipantLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<SocietyTeamDetailInfo> CreateSocietyTeamDetailInfo(FlatBufferBuilder builder,
      ulong AvailableTime = 0,
      Offset<SocietyTeamPlayerInfo> ChairmanOffset = default(Offset<SocietyTeamPlayerInfo>),
      VectorOffset LogOffset = default(VectorOffset),
      VectorOffset ParticipantOffset = default(VectorOffset)) {
    // Only four slots are reserved. The 8-byte time is added before the three 4-byte offsets to
    // suit alignment.
    builder.StartObject(4);
    SocietyTeamDetailInfo.AddAvailableTime(builder, AvailableTime);
    SocietyTeamDetailInfo.AddParticipant(builder, ParticipantOffset);
    SocietyTeamDetailInfo.AddLog(builder, LogOffset);
    SocietyTeamDetailInfo.AddChairman(builder, ChairmanOffset);
    return SocietyTeamDetailInfo.EndSocietyTeamDetailInfo(builder);
  }

  public static void StartSocietyTeamDetailInfo(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddAvailableTime(FlatBufferBuilder builder, ulong AvailableTime) { builder.AddUlong(0, AvailableTime, 0); }
  public static void AddChairman(FlatBufferBuilder builder, Offset<SocietyTeamPlayerInfo> ChairmanOffset) { builder.AddOffset(1, ChairmanOffset.Value, 0); }
  public static void AddLog(FlatBufferBuilder builder, VectorOffset LogOffset) { builder.AddOffset(2, LogOffset.Value, 0); }
  /// <summary>
  /// Offsets are pushed last to first so that Log(0) reads data[0]. Each offset must come from a
  /// table already ended in the same builder.
  /// </summary>
  public static VectorOffset CreateLogVector(FlatBufferBuilder builder, Offset<SocietyLogInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartLogVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddParticipant(FlatBufferBuilder builder, VectorOffset ParticipantOffset) { builder.AddOffset(3, ParticipantOffset.Value, 0); }
  public static VectorOffset CreateParticipantVector(FlatBufferBuilder builder, Offset<SocietyTeamPlayerInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartParticipantVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<SocietyTeamDetailInfo> EndSocietyTeamDetailInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyTeamDetailInfo>(o);
  }
};

}
