/*
 * Wraps a FlatBuffers table carrying one uint result code. It is read via
 * GetRootAsDisbandGuildReply and RetCode, and built via CreateDisbandGuildReply or the Start,
 * AddRetCode, End sequence on one builder.
 */
namespace GameServer_Player_Messages {
public struct DisbandGuildReply : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static DisbandGuildReply GetRootAsDisbandGuildReply(FlatBuffers.ByteBuffer _bb) { return GetRootAsDisbandGuildReply(_bb, new DisbandGuildReply()); }
  /// <summary>
  /// Reads the root offset stored at the buffer's Position and adds Position to locate the table;
  /// the passed obj is filled and returned instead of a new one.
  /// </summary>
  public static DisbandGuildReply GetRootAsDisbandGuildReply(FlatBuffers.ByteBuffer _bb, DisbandGuildReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public DisbandGuildReply __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static FlatBuffers.Offset<DisbandGuildReply> CreateDisbandGuildReply(FlatBuffers.FlatBufferBuilder builder,
      uint RetCode = 0) {
    builder.StartObject(1);
    DisbandGuildReply.AddRetCode(builder, RetCode);
    return DisbandGuildReply.EndDisbandGuildReply(builder);
  }

  public static void StartDisbandGuildReply(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A RetCode of 0 equals the default and is left out of the buffer; RetCode then still reads 0.
  /// </summary>
  public static void AddRetCode(FlatBuffers.FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static FlatBuffers.Offset<DisbandGuildReply> EndDisbandGuildReply(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<DisbandGuildReply>(o);
  }
};
};
