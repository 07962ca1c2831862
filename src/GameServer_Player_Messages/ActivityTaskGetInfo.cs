/*
 * Wraps a one-field table holding an activity id. CreateActivityTaskGetInfo, or the Start, Add and
 * End trio, writes it into a builder, and GetRootAsActivityTaskGetInfo with the ActivityID getter
 * reads it back from a finished buffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x2110, sent by AG_TcpManager.SendActivityTaskGetInfo.
public struct ActivityTaskGetInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ActivityTaskGetInfo GetRootAsActivityTaskGetInfo(ByteBuffer _bb) { return GetRootAsActivityTaskGetInfo(_bb, new ActivityTaskGetInfo()); }
  public static ActivityTaskGetInfo GetRootAsActivityTaskGetInfo(ByteBuffer _bb, ActivityTaskGetInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ActivityTaskGetInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Reads slot 0 at vtable offset 4. AddActivityID does not store an id of 0, so such an id and an
  /// absent field both read 0.
  /// </summary>
  public uint ActivityID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<ActivityTaskGetInfo> CreateActivityTaskGetInfo(FlatBufferBuilder builder,
      uint ActivityID = 0) {
    builder.StartObject(1);
    ActivityTaskGetInfo.AddActivityID(builder, ActivityID);
    return ActivityTaskGetInfo.EndActivityTaskGetInfo(builder);
  }

  public static void StartActivityTaskGetInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// The last argument is the default: with the builder's usual settings, a value equal to 0 is
  /// left out of the buffer.
  /// </summary>
  public static void AddActivityID(FlatBufferBuilder builder, uint ActivityID) { builder.AddUint(0, ActivityID, 0); }
  public static Offset<ActivityTaskGetInfo> EndActivityTaskGetInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ActivityTaskGetInfo>(o);
  }
};

}
