namespace GameServer_Player_Messages
{

using System;
using FlatBuffers;

public struct ModifyGuildNameReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ModifyGuildNameReply GetRootAsModifyGuildNameReply(ByteBuffer _bb) { return GetRootAsModifyGuildNameReply(_bb, new ModifyGuildNameReply()); }
  public static ModifyGuildNameReply GetRootAsModifyGuildNameReply(ByteBuffer _bb, ModifyGuildNameReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ModifyGuildNameReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string GuildName { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetGuildNameBytes() { return __p.__vector_as_span(6); }
#else
  public ArraySegment<byte>? GetGuildNameBytes() { return __p.__vector_as_arraysegment(6); }
#endif
  public byte[] GetGuildNameArray() { return __p.__vector_as_array<byte>(6); }
  public ulong Diamond { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<ModifyGuildNameReply> CreateModifyGuildNameReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      StringOffset GuildNameOffset = default(StringOffset),
      ulong Diamond = 0) {
    builder.StartObject(3);
    ModifyGuildNameReply.AddDiamond(builder, Diamond);
    ModifyGuildNameReply.AddGuildName(builder, GuildNameOffset);
    ModifyGuildNameReply.AddRetCode(builder, RetCode);
    return ModifyGuildNameReply.EndModifyGuildNameReply(builder);
  }

  public static void StartModifyGuildNameReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddGuildName(FlatBufferBuilder builder, StringOffset GuildNameOffset) { builder.AddOffset(1, GuildNameOffset.Value, 0); }
  public static void AddDiamond(FlatBufferBuilder builder, ulong Diamond) { builder.AddUlong(2, Diamond, 0); }
  public static Offset<ModifyGuildNameReply> EndModifyGuildNameReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ModifyGuildNameReply>(o);
  }
}


}
