/*
 * Reads and writes a reply table with a return code, a vector of WeddingInfo tables and one nested
 * PlayerInfo table. Readers call Info(j) for j below InfoLength and read Player directly; both
 * return null when their field is absent. Writers finish the WeddingInfo tables, the info vector
 * and the PlayerInfo table before CreateGetWeddingNotifyReply opens the three-slot object.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1358 to GetWeddingNotify.
public struct GetWeddingNotifyReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetWeddingNotifyReply GetRootAsGetWeddingNotifyReply(ByteBuffer _bb) { return GetRootAsGetWeddingNotifyReply(_bb, new GetWeddingNotifyReply()); }
  public static GetWeddingNotifyReply GetRootAsGetWeddingNotifyReply(ByteBuffer _bb, GetWeddingNotifyReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetWeddingNotifyReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Vector slots are 4-byte offsets. Entry j, at vector start + j*4, is followed by __indirect to
  /// reach its WeddingInfo table.
  /// </summary>
  public WeddingInfo? Info(int j) { int o = __p.__offset(6); return o != 0 ? (WeddingInfo?)(new WeddingInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int InfoLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Unlike Info, Player stores its offset in the field itself, so __indirect is applied at o +
  /// bb_pos.
  /// </summary>
  public PlayerInfo? Player { get { int o = __p.__offset(8); return o != 0 ? (PlayerInfo?)(new PlayerInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<GetWeddingNotifyReply> CreateGetWeddingNotifyReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset InfoOffset = default(VectorOffset),
      Offset<PlayerInfo> PlayerOffset = default(Offset<PlayerInfo>)) {
    builder.StartObject(3);
    // The two offsets and RetCode are all 4 bytes wide. The order of these Add calls has no effect
    // on which slot each field ends up in.
    GetWeddingNotifyReply.AddPlayer(builder, PlayerOffset);
    GetWeddingNotifyReply.AddInfo(builder, InfoOffset);
    GetWeddingNotifyReply.AddRetCode(builder, RetCode);
    return GetWeddingNotifyReply.EndGetWeddingNotifyReply(builder);
  }

  public static void StartGetWeddingNotifyReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddInfo(FlatBufferBuilder builder, VectorOffset InfoOffset) { builder.AddOffset(1, InfoOffset.Value, 0); }
  /// <summary>
  /// Offsets are pushed last to first because the builder grows downward, which keeps Info(0) equal
  /// to data[0].
  /// </summary>
  public static VectorOffset CreateInfoVector(FlatBufferBuilder builder, Offset<WeddingInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartInfoVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddPlayer(FlatBufferBuilder builder, Offset<PlayerInfo> PlayerOffset) { builder.AddOffset(2, PlayerOffset.Value, 0); }
  public static Offset<GetWeddingNotifyReply> EndGetWeddingNotifyReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetWeddingNotifyReply>(o);
  }
};

}
