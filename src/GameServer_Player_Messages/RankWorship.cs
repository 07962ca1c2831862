/*
 * Builds and reads a single-field request table that carries a 16-bit RankID. A reader gets RankID
 * from a buffer through GetRootAsRankWorship. A writer calls CreateRankWorship, or
 * StartRankWorship, AddRankID and EndRankWorship in that order, and the returned offset is then
 * used to finish the buffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0910, sent by AG_TcpManager.SendRankWorship.
public struct RankWorship : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RankWorship GetRootAsRankWorship(ByteBuffer _bb) { return GetRootAsRankWorship(_bb, new RankWorship()); }
  public static RankWorship GetRootAsRankWorship(ByteBuffer _bb, RankWorship obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RankWorship __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort RankID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<RankWorship> CreateRankWorship(FlatBufferBuilder builder,
      ushort RankID = 0) {
    builder.StartObject(1);
    RankWorship.AddRankID(builder, RankID);
    return RankWorship.EndRankWorship(builder);
  }

  public static void StartRankWorship(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// With the builder's default settings, a RankID of 0 equals the default and is not stored; the
  /// reader then reports 0 anyway.
  /// </summary>
  public static void AddRankID(FlatBufferBuilder builder, ushort RankID) { builder.AddUshort(0, RankID, 0); }
  public static Offset<RankWorship> EndRankWorship(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RankWorship>(o);
  }
};

}
