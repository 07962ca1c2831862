namespace GameServer_Player_Messages
{

using System;
using FlatBuffers;

public struct ModifyGuildName : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ModifyGuildName GetRootAsModifyGuildName(ByteBuffer _bb) { return GetRootAsModifyGuildName(_bb, new ModifyGuildName()); }
  public static ModifyGuildName GetRootAsModifyGuildName(ByteBuffer _bb, ModifyGuildName obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ModifyGuildName __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public string GuildName { get { int o = __p.__offset(4); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetGuildNameBytes() { return __p.__vector_as_span(4); }
#else
  public ArraySegment<byte>? GetGuildNameBytes() { return __p.__vector_as_arraysegment(4); }
#endif
  public byte[] GetGuildNameArray() { return __p.__vector_as_array<byte>(4); }

  public static Offset<ModifyGuildName> CreateModifyGuildName(FlatBufferBuilder builder,
      StringOffset GuildNameOffset = default(StringOffset)) {
    builder.StartObject(1);
    ModifyGuildName.AddGuildName(builder, GuildNameOffset);
    return ModifyGuildName.EndModifyGuildName(builder);
  }

  public static void StartModifyGuildName(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddGuildName(FlatBufferBuilder builder, StringOffset GuildNameOffset) { builder.AddOffset(0, GuildNameOffset.Value, 0); }
  public static Offset<ModifyGuildName> EndModifyGuildName(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ModifyGuildName>(o);
  }
}


}
