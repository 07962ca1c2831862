/*
 * Stores one result entry as a three-field FlatBuffers table: a girl ID, a miracle value and skill
 * experience. ApproachesGirlReply keeps these entries in its Result vector. Each entry is built
 * with CreateApproachesGirlResult or the Start/Add/End sequence and is then collected by its
 * offset.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct ApproachesGirlResult : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ApproachesGirlResult GetRootAsApproachesGirlResult(ByteBuffer _bb) { return GetRootAsApproachesGirlResult(_bb, new ApproachesGirlResult()); }
  public static ApproachesGirlResult GetRootAsApproachesGirlResult(ByteBuffer _bb, ApproachesGirlResult obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ApproachesGirlResult __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint GirlID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Miracle { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Reads eight bytes at the field's position; vtable offset 8 is slot 2, which is the slot
  /// AddSkillExp writes.
  /// </summary>
  public ulong SkillExp { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<ApproachesGirlResult> CreateApproachesGirlResult(FlatBufferBuilder builder,
      uint GirlID = 0,
      ushort Miracle = 0,
      ulong SkillExp = 0) {
    builder.StartObject(3);
    // SkillExp (8 bytes), then GirlID (4), then Miracle (2) are added largest first so that
    // alignment padding stays small.
    AddSkillExp(builder, SkillExp);
    AddGirlID(builder, GirlID);
    AddMiracle(builder, Miracle);
    return EndApproachesGirlResult(builder);
  }

  public static void StartApproachesGirlResult(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddGirlID(FlatBufferBuilder builder, uint GirlID) { builder.AddUint(0, GirlID, 0); }
  public static void AddMiracle(FlatBufferBuilder builder, ushort Miracle) { builder.AddUshort(1, Miracle, 0); }
  public static void AddSkillExp(FlatBufferBuilder builder, ulong SkillExp) { builder.AddUlong(2, SkillExp, 0); }
  /// <summary>
  /// The returned offset refers to a position in this builder, so it is only meaningful when passed
  /// back to the same builder, for example into CreateResultVector.
  /// </summary>
  public static Offset<ApproachesGirlResult> EndApproachesGirlResult(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ApproachesGirlResult>(o);
  }
};
}
