/*
 * Reads and writes a FlatBuffers table for a reply that carries a return code, a 64-bit time value
 * and a list of team summaries. A reader locates the table with GetRootAsSocietyGetListReply. Each
 * property then looks up its vtable slot and falls back to 0, or to null and a length of 0 for the
 * list, when that field was never written. A writer builds each SocietyTeamBriefInfo and the team
 * vector first, because the builder cannot open this table while another object is still open. It
 * then either calls CreateSocietyGetListReply or calls Start, the Add methods and End in that
 * order.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct SocietyGetListReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyGetListReply GetRootAsSocietyGetListReply(ByteBuffer _bb) { return GetRootAsSocietyGetListReply(_bb, new SocietyGetListReply()); }
  /// <summary>
  /// The first four bytes at Position hold an offset relative to Position, and adding Position
  /// gives the absolute table start. For example, Position 0 with a stored value of 12 places the
  /// table at byte 12.
  /// </summary>
  public static SocietyGetListReply GetRootAsSocietyGetListReply(ByteBuffer _bb, SocietyGetListReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyGetListReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong AvailableTime { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// Vtable slot 8 is field index 2 (4 + 2*2). Vector elements are 4-byte relative offsets, so
  /// element j sits at the vector start plus j*4, and __indirect follows it to the team table. j
  /// should lie in 0..TeamsLength-1.
  /// </summary>
  public SocietyTeamBriefInfo? Teams(int j) { int o = __p.__offset(8); return o != 0 ? (SocietyTeamBriefInfo?)(new SocietyTeamBriefInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int TeamsLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<SocietyGetListReply> CreateSocietyGetListReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong AvailableTime = 0,
      VectorOffset TeamsOffset = default(VectorOffset)) {
    // Fields are added largest first (the 8-byte time, then the 4-byte offset and code) so the
    // builder inserts less alignment padding. The slot index passed by each Add method fixes the
    // field's position, whatever the call order.
    builder.StartObject(3);
    SocietyGetListReply.AddAvailableTime(builder, AvailableTime);
    SocietyGetListReply.AddTeams(builder, TeamsOffset);
    SocietyGetListReply.AddRetCode(builder, RetCode);
    return SocietyGetListReply.EndSocietyGetListReply(builder);
  }

  public static void StartSocietyGetListReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddAvailableTime(FlatBufferBuilder builder, ulong AvailableTime) { builder.AddUlong(1, AvailableTime, 0); }
  public static void AddTeams(FlatBufferBuilder builder, VectorOffset TeamsOffset) { builder.AddOffset(2, TeamsOffset.Value, 0); }
  /// <summary>
  /// The builder writes back to front, so pushing elements from the last down to the first leaves
  /// data[0] at the start of the finished vector.
  /// </summary>
  public static VectorOffset CreateTeamsVector(FlatBufferBuilder builder, Offset<SocietyTeamBriefInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static VectorOffset CreateTeamsVectorBlock(FlatBufferBuilder builder, Offset<SocietyTeamBriefInfo>[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  public static void StartTeamsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<SocietyGetListReply> EndSocietyGetListReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyGetListReply>(o);
  }
};


}
