/*
 * Encodes a request made of a 16-bit Type and a 32-bit BossID as a FlatBuffers table. It is built
 * either in one call through CreateOpenGuildBoss or through Start, Add and End calls on one
 * builder, and it is read back from the root of a finished buffer.
 */
namespace GameServer_Player_Messages
{

using System;
using FlatBuffers;

public struct OpenGuildBoss : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static OpenGuildBoss GetRootAsOpenGuildBoss(ByteBuffer _bb) { return GetRootAsOpenGuildBoss(_bb, new OpenGuildBoss()); }
  public static OpenGuildBoss GetRootAsOpenGuildBoss(ByteBuffer _bb, OpenGuildBoss obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public OpenGuildBoss __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Type { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// BossID is field 1, so it is looked up at vtable slot 6; an absent field reads as 0.
  /// </summary>
  public uint BossID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<OpenGuildBoss> CreateOpenGuildBoss(FlatBufferBuilder builder,
      ushort Type = 0,
      uint BossID = 0) {
    builder.StartObject(2);
    // The 4-byte BossID is added before the 2-byte Type, so the builder needs less padding; where
    // readers look is set by the field ids, not by this order.
    OpenGuildBoss.AddBossID(builder, BossID);
    OpenGuildBoss.AddType(builder, Type);
    return OpenGuildBoss.EndOpenGuildBoss(builder);
  }

  public static void StartOpenGuildBoss(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(0, Type, 0); }
  public static void AddBossID(FlatBufferBuilder builder, uint BossID) { builder.AddUint(1, BossID, 0); }
  public static Offset<OpenGuildBoss> EndOpenGuildBoss(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<OpenGuildBoss>(o);
  }
}


}
