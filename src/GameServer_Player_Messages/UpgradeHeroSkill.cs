/*
 * Reads and writes a FlatBuffers table with two uint fields, a hero ID and a skill ID. A receiver
 * places a reader with GetRootAsUpgradeHeroSkill. A sender calls CreateUpgradeHeroSkill, or calls
 * StartUpgradeHeroSkill, then the Add methods, then EndUpgradeHeroSkill, in that order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0312, sent by AG_TcpManager.SendUpgradeHeroSkill.
public struct UpgradeHeroSkill : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static UpgradeHeroSkill GetRootAsUpgradeHeroSkill(ByteBuffer _bb) { return GetRootAsUpgradeHeroSkill(_bb, new UpgradeHeroSkill()); }
  /// <summary>
  /// The root offset is a 32-bit value stored at the buffer's current Position and counted from
  /// that Position. For example, Position 0 holding 12 puts the table at byte 12.
  /// </summary>
  public static UpgradeHeroSkill GetRootAsUpgradeHeroSkill(ByteBuffer _bb, UpgradeHeroSkill obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public UpgradeHeroSkill __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable offset 4 is field 0 and offset 6 is field 1. A lookup of 0 means the field was never
  /// written, which happens whenever the sender's value was 0, so an absent field and a zero read
  /// the same.
  /// </summary>
  public uint HeroID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint SkillID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<UpgradeHeroSkill> CreateUpgradeHeroSkill(FlatBufferBuilder builder,
      uint HeroID = 0,
      uint SkillID = 0) {
    builder.StartObject(2);
    UpgradeHeroSkill.AddSkillID(builder, SkillID);
    UpgradeHeroSkill.AddHeroID(builder, HeroID);
    return UpgradeHeroSkill.EndUpgradeHeroSkill(builder);
  }

  public static void StartUpgradeHeroSkill(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(0, HeroID, 0); }
  public static void AddSkillID(FlatBufferBuilder builder, uint SkillID) { builder.AddUint(1, SkillID, 0); }
  public static Offset<UpgradeHeroSkill> EndUpgradeHeroSkill(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<UpgradeHeroSkill>(o);
  }
};

}
