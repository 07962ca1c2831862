namespace GameServer_Player_Messages
{

using System;
using FlatBuffers;

public struct SocietyLogInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyLogInfo GetRootAsSocietyLogInfo(ByteBuffer _bb) { return GetRootAsSocietyLogInfo(_bb, new SocietyLogInfo()); }
  public static SocietyLogInfo GetRootAsSocietyLogInfo(ByteBuffer _bb, SocietyLogInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyLogInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong LogTime { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ushort LogType { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public string LogPlayer1 { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetLogPlayer1Bytes() { return __p.__vector_as_span(8); }
#else
  public ArraySegment<byte>? GetLogPlayer1Bytes() { return __p.__vector_as_arraysegment(8); }
#endif
  public byte[] GetLogPlayer1Array() { return __p.__vector_as_array<byte>(8); }
  public string LogPlayer2 { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetLogPlayer2Bytes() { return __p.__vector_as_span(10); }
#else
  public ArraySegment<byte>? GetLogPlayer2Bytes() { return __p.__vector_as_arraysegment(10); }
#endif
  public byte[] GetLogPlayer2Array() { return __p.__vector_as_array<byte>(10); }

  public static Offset<SocietyLogInfo> CreateSocietyLogInfo(FlatBufferBuilder builder,
      ulong LogTime = 0,
      ushort LogType = 0,
      StringOffset LogPlayer1Offset = default(StringOffset),
      StringOffset LogPlayer2Offset = default(StringOffset)) {
    builder.StartObject(4);
    SocietyLogInfo.AddLogTime(builder, LogTime);
    SocietyLogInfo.AddLogPlayer2(builder, LogPlayer2Offset);
    SocietyLogInfo.AddLogPlayer1(builder, LogPlayer1Offset);
    SocietyLogInfo.AddLogType(builder, LogType);
    return SocietyLogInfo.EndSocietyLogInfo(builder);
  }

  public static void StartSocietyLogInfo(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddLogTime(FlatBufferBuilder builder, ulong LogTime) { builder.AddUlong(0, LogTime, 0); }
  public static void AddLogType(FlatBufferBuilder builder, ushort LogType) { builder.AddUshort(1, LogType, 0); }
  public static void AddLogPlayer1(FlatBufferBuilder builder, StringOffset LogPlayer1Offset) { builder.AddOffset(2, LogPlayer1Offset.Value, 0); }
  public static void AddLogPlayer2(FlatBufferBuilder builder, StringOffset LogPlayer2Offset) { builder.AddOffset(3, LogPlayer2Offset.Value, 0); }
  public static Offset<SocietyLogInfo> EndSocietyLogInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyLogInfo>(o);
  }
};


}
