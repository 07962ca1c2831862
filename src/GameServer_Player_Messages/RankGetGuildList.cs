/*
 * Asks for a guild ranking identified by a 16-bit RankID, the table's only field.
 * GetRootAsRankGetGuildList reads a received buffer, and CreateRankGetGuildList or the Start,
 * AddRankID and End sequence writes one into a FlatBufferBuilder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0902, sent by AG_TcpManager.SendRankGetGuildList.
public struct RankGetGuildList : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RankGetGuildList GetRootAsRankGetGuildList(ByteBuffer _bb) { return GetRootAsRankGetGuildList(_bb, new RankGetGuildList()); }
  public static RankGetGuildList GetRootAsRankGetGuildList(ByteBuffer _bb, RankGetGuildList obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RankGetGuildList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A missing RankID field, including one skipped on write because it was 0, reads as 0, so a
  /// reader cannot tell an absent ID from a zero.
  /// </summary>
  public ushort RankID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<RankGetGuildList> CreateRankGetGuildList(FlatBufferBuilder builder,
      ushort RankID = 0) {
    builder.StartObject(1);
    RankGetGuildList.AddRankID(builder, RankID);
    return RankGetGuildList.EndRankGetGuildList(builder);
  }

  public static void StartRankGetGuildList(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddRankID(FlatBufferBuilder builder, ushort RankID) { builder.AddUshort(0, RankID, 0); }
  public static Offset<RankGetGuildList> EndRankGetGuildList(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RankGetGuildList>(o);
  }
};

}
