/*
 * Holds the train child reply as a four-field FlatBuffers table: a RetCode, a vector of
 * BabyChildInfo tables, a ushort Miracle and one nested PlayerInfo table. Child entries come from
 * ChildrenLength and Children(j), and Player gives null when slot 3 is absent. Writers finish the
 * BabyChildInfo tables, their vector and the PlayerInfo table first, then build this table on the
 * same builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1352 to TrainChild.
public struct TrainChildReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TrainChildReply GetRootAsTrainChildReply(ByteBuffer _bb) { return GetRootAsTrainChildReply(_bb, new TrainChildReply()); }
  public static TrainChildReply GetRootAsTrainChildReply(ByteBuffer _bb, TrainChildReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TrainChildReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Each element is a 4-byte offset, and __indirect follows the jth one, so j must lie between 0
  /// and ChildrenLength - 1.
  /// </summary>
  public BabyChildInfo? Children(int j) { int o = __p.__offset(6); return o != 0 ? (BabyChildInfo?)(new BabyChildInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ChildrenLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ushort Miracle { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Unlike the vector getters, this slot holds a single offset stored in place, so __indirect is
  /// applied to the field's own position o + bb_pos.
  /// </summary>
  public PlayerInfo? Player { get { int o = __p.__offset(10); return o != 0 ? (PlayerInfo?)(new PlayerInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }

  public static Offset<TrainChildReply> CreateTrainChildReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      VectorOffset ChildrenOffset = default(VectorOffset),
      ushort Miracle = 0,
      Offset<PlayerInfo> PlayerOffset = default(Offset<PlayerInfo>)) {
    builder.StartObject(4);
    // The two offsets and the 4-byte RetCode come before the 2-byte Miracle so the builder pads
    // less; a default PlayerOffset or ChildrenOffset of 0 leaves that slot out, and readers then
    // see null or a length of 0.
    TrainChildReply.AddPlayer(builder, PlayerOffset);
    TrainChildReply.AddChildren(builder, ChildrenOffset);
    TrainChildReply.AddRetCode(builder, RetCode);
    TrainChildReply.AddMiracle(builder, Miracle);
    return TrainChildReply.EndTrainChildReply(builder);
  }

  public static void StartTrainChildReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddChildren(FlatBufferBuilder builder, VectorOffset ChildrenOffset) { builder.AddOffset(1, ChildrenOffset.Value, 0); }
  public static VectorOffset CreateChildrenVector(FlatBufferBuilder builder, Offset<BabyChildInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartChildrenVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddMiracle(FlatBufferBuilder builder, ushort Miracle) { builder.AddUshort(2, Miracle, 0); }
  public static void AddPlayer(FlatBufferBuilder builder, Offset<PlayerInfo> PlayerOffset) { builder.AddOffset(3, PlayerOffset.Value, 0); }
  public static Offset<TrainChildReply> EndTrainChildReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TrainChildReply>(o);
  }
};

}
