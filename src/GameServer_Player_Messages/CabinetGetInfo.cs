/*
 * Reads and writes a one-field request table holding the ushort Reserved. A reader wraps the
 * buffer with GetRootAsCabinetGetInfo, and a writer calls CreateCabinetGetInfo or Start,
 * AddReserved and End in order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0BA0, sent by AG_TcpManager.SendCabinetGetInfo.
public struct CabinetGetInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CabinetGetInfo GetRootAsCabinetGetInfo(ByteBuffer _bb) { return GetRootAsCabinetGetInfo(_bb, new CabinetGetInfo()); }
  public static CabinetGetInfo GetRootAsCabinetGetInfo(ByteBuffer _bb, CabinetGetInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CabinetGetInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// When Reserved is left at 0, the builder writes no field at all. The table then has an empty
  /// vtable entry, and this getter returns 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<CabinetGetInfo> CreateCabinetGetInfo(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    // The table is still opened and closed even when the field is skipped. This gives the root a
    // valid table offset to point to.
    builder.StartObject(1);
    CabinetGetInfo.AddReserved(builder, Reserved);
    return CabinetGetInfo.EndCabinetGetInfo(builder);
  }

  public static void StartCabinetGetInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<CabinetGetInfo> EndCabinetGetInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CabinetGetInfo>(o);
  }
};

}
