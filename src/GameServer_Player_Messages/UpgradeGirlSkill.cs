/*
 * Carries a request that names a girl and a skill as two uint fields of a FlatBuffers table.
 * Decoding starts with GetRootAsUpgradeGirlSkill on the received buffer, and GirlID and SkillID
 * are read from that buffer on each access. Encoding uses CreateUpgradeGirlSkill or the Start, Add
 * and End calls on one builder.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct UpgradeGirlSkill : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static UpgradeGirlSkill GetRootAsUpgradeGirlSkill(ByteBuffer _bb) { return GetRootAsUpgradeGirlSkill(_bb, new UpgradeGirlSkill()); }
  public static UpgradeGirlSkill GetRootAsUpgradeGirlSkill(ByteBuffer _bb, UpgradeGirlSkill obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public UpgradeGirlSkill __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint GirlID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 1 sits at vtable offset 6, which is 4 plus 2 per slot. A missing field reads as 0, so a
  /// sent 0 and an omitted field look the same.
  /// </summary>
  public uint SkillID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<UpgradeGirlSkill> CreateUpgradeGirlSkill(FlatBufferBuilder builder,
      uint GirlID = 0,
      uint SkillID = 0) {
    builder.StartObject(2);
    // Fields are added in reverse slot order. The slot numbers passed to AddUint, not the call
    // order, decide where readers find each value.
    UpgradeGirlSkill.AddSkillID(builder, SkillID);
    UpgradeGirlSkill.AddGirlID(builder, GirlID);
    return UpgradeGirlSkill.EndUpgradeGirlSkill(builder);
  }

  public static void StartUpgradeGirlSkill(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddGirlID(FlatBufferBuilder builder, uint GirlID) { builder.AddUint(0, GirlID, 0); }
  public static void AddSkillID(FlatBufferBuilder builder, uint SkillID) { builder.AddUint(1, SkillID, 0); }
  public static Offset<UpgradeGirlSkill> EndUpgradeGirlSkill(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<UpgradeGirlSkill>(o);
  }
};


}
