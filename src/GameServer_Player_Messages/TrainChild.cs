/*
 * Encodes the train child request as a one-field FlatBuffers table holding a ulong ChildID, read
 * with GetRootAsTrainChild and written with CreateTrainChild or Start, AddChildID and End on one
 * builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0352, sent by AG_TcpManager.SendTrainChild.
public struct TrainChild : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TrainChild GetRootAsTrainChild(ByteBuffer _bb) { return GetRootAsTrainChild(_bb, new TrainChild()); }
  /// <summary>
  /// This overload assigns into the passed struct copy and returns it, so a caller can reuse one
  /// variable across reads.
  /// </summary>
  public static TrainChild GetRootAsTrainChild(ByteBuffer _bb, TrainChild obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TrainChild __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Offset 4 is vtable slot 0; a ChildID of 0 is not written by default, so it and an absent slot
  /// both yield 0 here.
  /// </summary>
  public ulong ChildID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<TrainChild> CreateTrainChild(FlatBufferBuilder builder,
      ulong ChildID = 0) {
    builder.StartObject(1);
    TrainChild.AddChildID(builder, ChildID);
    return TrainChild.EndTrainChild(builder);
  }

  public static void StartTrainChild(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddChildID(FlatBufferBuilder builder, ulong ChildID) { builder.AddUlong(0, ChildID, 0); }
  public static Offset<TrainChild> EndTrainChild(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TrainChild>(o);
  }
};

}
