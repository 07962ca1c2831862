using FlatBuffers;

namespace GameServer_Player_Messages 
{

/// <summary>
/// 光环信息
/// </summary>
public struct HaloInfo : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static HaloInfo GetRootAsHaloInfo(FlatBuffers.ByteBuffer _bb) { return GetRootAsHaloInfo(_bb, new HaloInfo()); }
  public static HaloInfo GetRootAsHaloInfo(FlatBuffers.ByteBuffer _bb, HaloInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public HaloInfo __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint HaloID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint HaloLevel { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public float HaloValue(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetFloat(__p.__vector(o) + j * 4) : (float)0; }
  public int HaloValueLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public System.Nullable<Span<byte>> GetHaloValueBytes() { return __p.__vector_as_span(8); }
#else
  public System.Nullable<System.ArraySegment<byte>> GetHaloValueBytes() { return __p.__vector_as_arraysegment(8); }
#endif
  public float[] GetHaloValueArray() { return __p.__vector_as_array<float>(8); }

  public static FlatBuffers.Offset<HaloInfo> CreateHaloInfo(FlatBuffers.FlatBufferBuilder builder,
      uint HaloID = 0,
      uint HaloLevel = 0,
      VectorOffset HaloValueOffset = default(VectorOffset)) {
    builder.StartObject(3);
    HaloInfo.AddHaloValue(builder, HaloValueOffset);
    HaloInfo.AddHaloLevel(builder, HaloLevel);
    HaloInfo.AddHaloID(builder, HaloID);
    return HaloInfo.EndHaloInfo(builder);
  }

  public static void StartHaloInfo(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddHaloID(FlatBuffers.FlatBufferBuilder builder, uint HaloID) { builder.AddUint(0, HaloID, 0); }
  public static void AddHaloLevel(FlatBuffers.FlatBufferBuilder builder, uint HaloLevel) { builder.AddUint(1, HaloLevel, 0); }
  public static void AddHaloValue(FlatBuffers.FlatBufferBuilder builder, VectorOffset HaloValueOffset) { builder.AddOffset(2, HaloValueOffset.Value, 0); }
  public static VectorOffset CreateHaloValueVector(FlatBuffers.FlatBufferBuilder builder, float[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddFloat(data[i]); return builder.EndVector(); }
  public static VectorOffset CreateHaloValueVectorBlock(FlatBuffers.FlatBufferBuilder builder, float[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  public static void StartHaloValueVector(FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static FlatBuffers.Offset<HaloInfo> EndHaloInfo(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<HaloInfo>(o);
  }
};


}
