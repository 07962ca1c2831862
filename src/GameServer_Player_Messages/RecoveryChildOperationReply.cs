namespace GameServer_Player_Messages
{

using System;
using FlatBuffers;

/// 孩子培养
public struct RecoveryChildOperationReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecoveryChildOperationReply GetRootAsRecoveryChildOperationReply(ByteBuffer _bb) { return GetRootAsRecoveryChildOperationReply(_bb, new RecoveryChildOperationReply()); }
  public static RecoveryChildOperationReply GetRootAsRecoveryChildOperationReply(ByteBuffer _bb, RecoveryChildOperationReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecoveryChildOperationReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ItemInfo? Item { get { int o = __p.__offset(6); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public uint Children(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int ChildrenLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
#if ENABLE_SPAN_T
  public Span<uint> GetChildrenBytes() { return __p.__vector_as_span<uint>(8, 4); }
#else
  public ArraySegment<byte>? GetChildrenBytes() { return __p.__vector_as_arraysegment(8); }
#endif
  public uint[] GetChildrenArray() { return __p.__vector_as_array<uint>(8); }

  public static Offset<RecoveryChildOperationReply> CreateRecoveryChildOperationReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      Offset<ItemInfo> ItemOffset = default(Offset<ItemInfo>),
      VectorOffset ChildrenOffset = default(VectorOffset)) {
    builder.StartObject(3);
    RecoveryChildOperationReply.AddChildren(builder, ChildrenOffset);
    RecoveryChildOperationReply.AddItem(builder, ItemOffset);
    RecoveryChildOperationReply.AddRetCode(builder, RetCode);
    return RecoveryChildOperationReply.EndRecoveryChildOperationReply(builder);
  }

  public static void StartRecoveryChildOperationReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddItem(FlatBufferBuilder builder, Offset<ItemInfo> ItemOffset) { builder.AddOffset(1, ItemOffset.Value, 0); }
  public static void AddChildren(FlatBufferBuilder builder, VectorOffset ChildrenOffset) { builder.AddOffset(2, ChildrenOffset.Value, 0); }
  public static VectorOffset CreateChildrenVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  public static VectorOffset CreateChildrenVectorBlock(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
  public static void StartChildrenVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<RecoveryChildOperationReply> EndRecoveryChildOperationReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecoveryChildOperationReply>(o);
  }
};


} // namespace GameServer_Player_Messages
