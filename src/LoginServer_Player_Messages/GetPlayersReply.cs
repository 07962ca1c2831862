/*
 * Reads and writes the player list reply: a 32-bit RetCode and a vector of offsets to PlayerInfo
 * tables. Readers check RetCode, then walk Players(j) for j below PlayersLength; writers finish
 * each PlayerInfo, make the vector, and only then start this table.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1012 to GetPlayers.
public struct GetPlayersReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayersReply GetRootAsGetPlayersReply(ByteBuffer _bb) { return GetRootAsGetPlayersReply(_bb, new GetPlayersReply()); }
  public static GetPlayersReply GetRootAsGetPlayersReply(ByteBuffer _bb, GetPlayersReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayersReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// An absent RetCode reads as 0, the same as a RetCode sent as 0.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Vector entry j is a 4-byte relative offset at j * 4, so __indirect turns it into the
  /// PlayerInfo table position; null comes back when no list was sent.
  /// </summary>
  public PlayerInfo? Players(int j) { int o = __p.__offset(6); return o != 0 ? (PlayerInfo?)(new PlayerInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int PlayersLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetPlayersReply> CreateGetPlayersReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset PlayersOffset = default(VectorOffset)) {
    builder.StartObject(2);
    // The vector offset goes in before RetCode; both are 4 bytes, and each lands in its own slot
    // whatever the call order.
    GetPlayersReply.AddPlayers(builder, PlayersOffset);
    GetPlayersReply.AddRetCode(builder, RetCode);
    return GetPlayersReply.EndGetPlayersReply(builder);
  }

  public static void StartGetPlayersReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddPlayers(FlatBufferBuilder builder, VectorOffset PlayersOffset) { builder.AddOffset(1, PlayersOffset.Value, 0); }
  public static VectorOffset CreatePlayersVector(FlatBufferBuilder builder, Offset<PlayerInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartPlayersVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GetPlayersReply> EndGetPlayersReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayersReply>(o);
  }
};

}
