namespace GameServer_Player_Messages
{

using System;
using FlatBuffers;

public struct ModifyGuildInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ModifyGuildInfo GetRootAsModifyGuildInfo(ByteBuffer _bb) { return GetRootAsModifyGuildInfo(_bb, new ModifyGuildInfo()); }
  public static ModifyGuildInfo GetRootAsModifyGuildInfo(ByteBuffer _bb, ModifyGuildInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ModifyGuildInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public string Notice { get { int o = __p.__offset(4); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetNoticeBytes() { return __p.__vector_as_span(4); }
#else
  public ArraySegment<byte>? GetNoticeBytes() { return __p.__vector_as_arraysegment(4); }
#endif
  public byte[] GetNoticeArray() { return __p.__vector_as_array<byte>(4); }
  public string Slogan { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetSloganBytes() { return __p.__vector_as_span(6); }
#else
  public ArraySegment<byte>? GetSloganBytes() { return __p.__vector_as_arraysegment(6); }
#endif
  public byte[] GetSloganArray() { return __p.__vector_as_array<byte>(6); }
  public ushort AllowFreeJoin { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ModifyGuildInfo> CreateModifyGuildInfo(FlatBufferBuilder builder,
      StringOffset NoticeOffset = default(StringOffset),
      StringOffset SloganOffset = default(StringOffset),
      ushort AllowFreeJoin = 0) {
    builder.StartObject(3);
    ModifyGuildInfo.AddSlogan(builder, SloganOffset);
    ModifyGuildInfo.AddNotice(builder, NoticeOffset);
    ModifyGuildInfo.AddAllowFreeJoin(builder, AllowFreeJoin);
    return ModifyGuildInfo.EndModifyGuildInfo(builder);
  }

  public static void StartModifyGuildInfo(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddNotice(FlatBufferBuilder builder, StringOffset NoticeOffset) { builder.AddOffset(0, NoticeOffset.Value, 0); }
  public static void AddSlogan(FlatBufferBuilder builder, StringOffset SloganOffset) { builder.AddOffset(1, SloganOffset.Value, 0); }
  public static void AddAllowFreeJoin(FlatBufferBuilder builder, ushort AllowFreeJoin) { builder.AddUshort(2, AllowFreeJoin, 0); }
  public static Offset<ModifyGuildInfo> EndModifyGuildInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ModifyGuildInfo>(o);
  }
}


}
