/*
 * Reads and writes a three-field FlatBuffers table for one mail attachment: a 16-bit Type, a
 * 32-bit Id and a 64-bit Amount. It holds only scalars, so no strings or vectors need to be built
 * beforehand. SysMailInfo stores these tables by offset in its Attachs vector.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from SysMailInfo.Attachs.
public struct SysMailAttachInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SysMailAttachInfo GetRootAsSysMailAttachInfo(ByteBuffer _bb) { return GetRootAsSysMailAttachInfo(_bb, new SysMailAttachInfo()); }
  public static SysMailAttachInfo GetRootAsSysMailAttachInfo(ByteBuffer _bb, SysMailAttachInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SysMailAttachInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Type { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint Id { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 2 sits at vtable offset 8. The builder skips an Amount of 0, and this getter reads it as
  /// the default 0.
  /// </summary>
  public ulong Amount { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<SysMailAttachInfo> CreateSysMailAttachInfo(FlatBufferBuilder builder,
      ushort Type = 0,
      uint Id = 0,
      ulong Amount = 0) {
    builder.StartObject(3);
    // Adds the fields from widest to narrowest (8, then 4, then 2 bytes) so that each value lands
    // aligned with little padding.
    SysMailAttachInfo.AddAmount(builder, Amount);
    SysMailAttachInfo.AddId(builder, Id);
    SysMailAttachInfo.AddType(builder, Type);
    return SysMailAttachInfo.EndSysMailAttachInfo(builder);
  }

  public static void StartSysMailAttachInfo(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(0, Type, 0); }
  public static void AddId(FlatBufferBuilder builder, uint Id) { builder.AddUint(1, Id, 0); }
  public static void AddAmount(FlatBufferBuilder builder, ulong Amount) { builder.AddUlong(2, Amount, 0); }
  public static Offset<SysMailAttachInfo> EndSysMailAttachInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SysMailAttachInfo>(o);
  }
};

}
