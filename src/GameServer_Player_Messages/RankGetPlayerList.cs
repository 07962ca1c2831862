/*
 * Requests a player ranking by a 16-bit RankID, stored as the sole field of a table.
 * GetRootAsRankGetPlayerList reads it from a buffer, and CreateRankGetPlayerList, or
 * StartRankGetPlayerList, AddRankID and EndRankGetPlayerList, write it.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0901, sent by AG_TcpManager.SendRankGetPlayerList.
public struct RankGetPlayerList : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RankGetPlayerList GetRootAsRankGetPlayerList(ByteBuffer _bb) { return GetRootAsRankGetPlayerList(_bb, new RankGetPlayerList()); }
  /// <summary>
  /// The 32-bit offset read at Position is relative to that Position, so the table's start is their
  /// sum; with Position 4 and a stored 20, the table begins at byte 24.
  /// </summary>
  public static RankGetPlayerList GetRootAsRankGetPlayerList(ByteBuffer _bb, RankGetPlayerList obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RankGetPlayerList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort RankID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<RankGetPlayerList> CreateRankGetPlayerList(FlatBufferBuilder builder,
      ushort RankID = 0) {
    builder.StartObject(1);
    RankGetPlayerList.AddRankID(builder, RankID);
    return RankGetPlayerList.EndRankGetPlayerList(builder);
  }

  public static void StartRankGetPlayerList(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddRankID(FlatBufferBuilder builder, ushort RankID) { builder.AddUshort(0, RankID, 0); }
  public static Offset<RankGetPlayerList> EndRankGetPlayerList(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RankGetPlayerList>(o);
  }
};

}
