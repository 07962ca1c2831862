/*
 * Carries a single stage ID for a request. It is read with GetRootAsPlayStage and written with
 * CreatePlayStage or with Start, AddStageID and End.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0402, sent by AG_TcpManager.SendPlayStage.
public struct PlayStage : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  /// <summary>
  /// The returned struct holds only the buffer and a position, and each getter reads from the
  /// buffer when called.
  /// </summary>
  public static PlayStage GetRootAsPlayStage(ByteBuffer _bb) { return GetRootAsPlayStage(_bb, new PlayStage()); }
  public static PlayStage GetRootAsPlayStage(ByteBuffer _bb, PlayStage obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PlayStage __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint StageID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<PlayStage> CreatePlayStage(FlatBufferBuilder builder,
      uint StageID = 0) {
    builder.StartObject(1);
    // A StageID of 0 equals the default and is not written. The reader still gets 0, so 0 and an
    // absent field look the same.
    PlayStage.AddStageID(builder, StageID);
    return PlayStage.EndPlayStage(builder);
  }

  public static void StartPlayStage(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddStageID(FlatBufferBuilder builder, uint StageID) { builder.AddUint(0, StageID, 0); }
  public static Offset<PlayStage> EndPlayStage(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PlayStage>(o);
  }
};

}
