/*
 * Encodes one uint BonusID in slot 0 of a FlatBuffers table. It is read via
 * GetRootAsDailyTaskBonus and built with CreateDailyTaskBonus or with Start, AddBonusID and End.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0A02, sent by AG_TcpManager.SendDailyTaskBonus.
public struct DailyTaskBonus : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static DailyTaskBonus GetRootAsDailyTaskBonus(ByteBuffer _bb) { return GetRootAsDailyTaskBonus(_bb, new DailyTaskBonus()); }
  public static DailyTaskBonus GetRootAsDailyTaskBonus(ByteBuffer _bb, DailyTaskBonus obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public DailyTaskBonus __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A BonusID of 0 is not stored unless the builder forces defaults, because the builder skips
  /// values equal to the default. Reading it then gives 0 through the absent branch.
  /// </summary>
  public uint BonusID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<DailyTaskBonus> CreateDailyTaskBonus(FlatBufferBuilder builder,
      uint BonusID = 0) {
    builder.StartObject(1);
    DailyTaskBonus.AddBonusID(builder, BonusID);
    return DailyTaskBonus.EndDailyTaskBonus(builder);
  }

  public static void StartDailyTaskBonus(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddBonusID(FlatBufferBuilder builder, uint BonusID) { builder.AddUint(0, BonusID, 0); }
  /// <summary>
  /// EndObject writes the vtable and returns the table's offset, which is then ready for
  /// builder.Finish or for use in a parent table.
  /// </summary>
  public static Offset<DailyTaskBonus> EndDailyTaskBonus(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<DailyTaskBonus>(o);
  }
};

}
