/*
 * Wraps a FlatBuffers table holding a uint result code and a reference to an ExiledGirlInfo table.
 * The ExiledGirlInfo must be finished on the builder first; its offset then goes to
 * CreateExileGirlReply, or to AddExileInfo between StartExileGirlReply and EndExileGirlReply.
 */
namespace GameServer_Player_Messages {
public struct ExileGirlReply : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ExileGirlReply GetRootAsExileGirlReply(FlatBuffers.ByteBuffer _bb) { return GetRootAsExileGirlReply(_bb, new ExileGirlReply()); }
  public static ExileGirlReply GetRootAsExileGirlReply(FlatBuffers.ByteBuffer _bb, ExileGirlReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ExileGirlReply __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Follows the stored relative offset with __indirect to build an ExiledGirlInfo view over the
  /// same buffer; returns null when the field was never written.
  /// </summary>
  public ExiledGirlInfo? ExileInfo { get { int o = __p.__offset(6); return o != 0 ? (ExiledGirlInfo?)(new ExiledGirlInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static FlatBuffers.Offset<ExileGirlReply> CreateExileGirlReply(FlatBuffers.FlatBufferBuilder builder,
      uint RetCode = 0,
      FlatBuffers.Offset<ExiledGirlInfo> ExileInfoOffset = default(FlatBuffers.Offset<ExiledGirlInfo>)) {
    builder.StartObject(2);
    // The 4-byte offset and the 4-byte RetCode are added offset first; a default offset of 0 is
    // skipped, so a reply built without info reads ExileInfo as null.
    ExileGirlReply.AddExileInfo(builder, ExileInfoOffset);
    ExileGirlReply.AddRetCode(builder, RetCode);
    return ExileGirlReply.EndExileGirlReply(builder);
  }

  public static void StartExileGirlReply(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBuffers.FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddExileInfo(FlatBuffers.FlatBufferBuilder builder, FlatBuffers.Offset<ExiledGirlInfo> ExileInfoOffset) { builder.AddOffset(1, ExileInfoOffset.Value, 0); }
  public static FlatBuffers.Offset<ExileGirlReply> EndExileGirlReply(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<ExileGirlReply>(o);
  }
};
};
