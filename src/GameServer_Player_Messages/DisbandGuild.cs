/*
 * Wraps a one-field FlatBuffers table holding a single ushort. Readers get it through
 * GetRootAsDisbandGuild and the Reserved property; writers call CreateDisbandGuild, or
 * StartDisbandGuild, AddReserved and EndDisbandGuild in that order.
 */
namespace GameServer_Player_Messages {
public struct DisbandGuild : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static DisbandGuild GetRootAsDisbandGuild(FlatBuffers.ByteBuffer _bb) { return GetRootAsDisbandGuild(_bb, new DisbandGuild()); }
  public static DisbandGuild GetRootAsDisbandGuild(FlatBuffers.ByteBuffer _bb, DisbandGuild obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public DisbandGuild __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot 4 is field 0; when the field was not written the getter returns 0, so an absent value and
  /// a written 0 read the same.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static FlatBuffers.Offset<DisbandGuild> CreateDisbandGuild(FlatBuffers.FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    DisbandGuild.AddReserved(builder, Reserved);
    return DisbandGuild.EndDisbandGuild(builder);
  }

  public static void StartDisbandGuild(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// The third argument is the default: a value of 0 is not stored unless the builder forces
  /// defaults.
  /// </summary>
  public static void AddReserved(FlatBuffers.FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static FlatBuffers.Offset<DisbandGuild> EndDisbandGuild(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<DisbandGuild>(o);
  }
};
};
