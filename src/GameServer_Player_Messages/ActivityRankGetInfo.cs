/*
 * Reads and builds the one-field FlatBuffers table of a rank activity info request, which carries
 * the activity id. Writers call Create, or Start, AddActivityID and End, on one FlatBufferBuilder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x2120, sent by AG_TcpManager.SendActivityRankGetInfo.
public struct ActivityRankGetInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ActivityRankGetInfo GetRootAsActivityRankGetInfo(ByteBuffer _bb) { return GetRootAsActivityRankGetInfo(_bb, new ActivityRankGetInfo()); }
  /// <summary>
  /// Position must point at the 4-byte root offset when this is called, since the table starts that
  /// many bytes further on.
  /// </summary>
  public static ActivityRankGetInfo GetRootAsActivityRankGetInfo(ByteBuffer _bb, ActivityRankGetInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ActivityRankGetInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// An ActivityID of 0 equals the default, so AddActivityID does not write it, and it reads back
  /// as 0 anyway.
  /// </summary>
  public uint ActivityID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<ActivityRankGetInfo> CreateActivityRankGetInfo(FlatBufferBuilder builder,
      uint ActivityID = 0) {
    builder.StartObject(1);
    ActivityRankGetInfo.AddActivityID(builder, ActivityID);
    return ActivityRankGetInfo.EndActivityRankGetInfo(builder);
  }

  public static void StartActivityRankGetInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddActivityID(FlatBufferBuilder builder, uint ActivityID) { builder.AddUint(0, ActivityID, 0); }
  public static Offset<ActivityRankGetInfo> EndActivityRankGetInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ActivityRankGetInfo>(o);
  }
};

}
