/*
 * Builds and reads the request for society information, a FlatBuffers table whose only slot is a
 * ushort named Reserved. Writers need no other data: CreateSocietyGetInfo with its default
 * produces a table with no fields written. Readers always get a value, 0 when absent.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0BC0, sent by AG_TcpManager.SendSocietyGetInfo.
public struct SocietyGetInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyGetInfo GetRootAsSocietyGetInfo(ByteBuffer _bb) { return GetRootAsSocietyGetInfo(_bb, new SocietyGetInfo()); }
  public static SocietyGetInfo GetRootAsSocietyGetInfo(ByteBuffer _bb, SocietyGetInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyGetInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Reserved is vtable slot 0 at offset 4 and reads as 0 when the slot is absent.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<SocietyGetInfo> CreateSocietyGetInfo(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    // The default 0 equals AddUshort's default, so nothing is stored for the slot.
    SocietyGetInfo.AddReserved(builder, Reserved);
    return SocietyGetInfo.EndSocietyGetInfo(builder);
  }

  public static void StartSocietyGetInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<SocietyGetInfo> EndSocietyGetInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyGetInfo>(o);
  }
};

}
