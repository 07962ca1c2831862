using FlatBuffers;

namespace GameServer_Player_Messages 
{

/// <summary>
/// 行会日志信息
/// </summary>
public struct GuildLogInfo : FlatBuffers.IFlatbufferObject
{
  private FlatBuffers.Table __p;
  public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GuildLogInfo GetRootAsGuildLogInfo(FlatBuffers.ByteBuffer _bb) { return GetRootAsGuildLogInfo(_bb, new GuildLogInfo()); }
  public static GuildLogInfo GetRootAsGuildLogInfo(FlatBuffers.ByteBuffer _bb, GuildLogInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GuildLogInfo __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong Time { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint PlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string Nickname { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public System.Nullable<Span<byte>> GetNicknameBytes() { return __p.__vector_as_span(8); }
#else
  public System.Nullable<System.ArraySegment<byte>> GetNicknameBytes() { return __p.__vector_as_arraysegment(8); }
#endif
  public byte[] GetNicknameArray() { return __p.__vector_as_array<byte>(8); }
  public ushort Operation { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint OperationValue1 { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint OperationValue2 { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static FlatBuffers.Offset<GuildLogInfo> CreateGuildLogInfo(FlatBuffers.FlatBufferBuilder builder,
      ulong Time = 0,
      uint PlayerID = 0,
      StringOffset NicknameOffset = default(StringOffset),
      ushort Operation = 0,
      uint OperationValue1 = 0,
      uint OperationValue2 = 0) {
    builder.StartObject(6);
    GuildLogInfo.AddTime(builder, Time);
    GuildLogInfo.AddOperationValue2(builder, OperationValue2);
    GuildLogInfo.AddOperationValue1(builder, OperationValue1);
    GuildLogInfo.AddNickname(builder, NicknameOffset);
    GuildLogInfo.AddPlayerID(builder, PlayerID);
    GuildLogInfo.AddOperation(builder, Operation);
    return GuildLogInfo.EndGuildLogInfo(builder);
  }

  public static void StartGuildLogInfo(FlatBuffers.FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void AddTime(FlatBuffers.FlatBufferBuilder builder, ulong Time) { builder.AddUlong(0, Time, 0); }
  public static void AddPlayerID(FlatBuffers.FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(1, PlayerID, 0); }
  public static void AddNickname(FlatBuffers.FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(2, NicknameOffset.Value, 0); }
  public static void AddOperation(FlatBuffers.FlatBufferBuilder builder, ushort Operation) { builder.AddUshort(3, Operation, 0); }
  public static void AddOperationValue1(FlatBuffers.FlatBufferBuilder builder, uint OperationValue1) { builder.AddUint(4, OperationValue1, 0); }
  public static void AddOperationValue2(FlatBuffers.FlatBufferBuilder builder, uint OperationValue2) { builder.AddUint(5, OperationValue2, 0); }
  public static FlatBuffers.Offset<GuildLogInfo> EndGuildLogInfo(FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new FlatBuffers.Offset<GuildLogInfo>(o);
  }
};


}
