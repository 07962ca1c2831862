/*
 * Builds and reads the upgrade request for SocietyQuaAddtionUpgrade, a FlatBuffers table whose
 * single field is a ushort named Reserved. The builder side opens a one-slot table, optionally
 * stores Reserved and closes it. The reader side takes the buffer root and reads Reserved through
 * the vtable.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0BC8, sent by AG_TcpManager.SendSocietyQuaAddtionUpgrade.
public struct SocietyQuaAddtionUpgrade : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyQuaAddtionUpgrade GetRootAsSocietyQuaAddtionUpgrade(ByteBuffer _bb) { return GetRootAsSocietyQuaAddtionUpgrade(_bb, new SocietyQuaAddtionUpgrade()); }
  public static SocietyQuaAddtionUpgrade GetRootAsSocietyQuaAddtionUpgrade(ByteBuffer _bb, SocietyQuaAddtionUpgrade obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyQuaAddtionUpgrade __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Reads slot 0 at offset 4. When the sender wrote nothing there the result is 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<SocietyQuaAddtionUpgrade> CreateSocietyQuaAddtionUpgrade(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    // A Reserved of 0 equals the default and is not stored, so the request can consist of an empty
    // table.
    SocietyQuaAddtionUpgrade.AddReserved(builder, Reserved);
    return SocietyQuaAddtionUpgrade.EndSocietyQuaAddtionUpgrade(builder);
  }

  public static void StartSocietyQuaAddtionUpgrade(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<SocietyQuaAddtionUpgrade> EndSocietyQuaAddtionUpgrade(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyQuaAddtionUpgrade>(o);
  }
};

}
