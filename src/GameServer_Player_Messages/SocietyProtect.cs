/*
 * Reads and writes a one-field FlatBuffers table that holds a single 16-bit Reserved value.
 * Readers use GetRootAsSocietyProtect, and writers use the Create helper or Start, AddReserved and
 * End in that order.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct SocietyProtect : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyProtect GetRootAsSocietyProtect(ByteBuffer _bb) { return GetRootAsSocietyProtect(_bb, new SocietyProtect()); }
  public static SocietyProtect GetRootAsSocietyProtect(ByteBuffer _bb, SocietyProtect obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyProtect __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot 4 is the only field. A missing field reads as 0, the same as a stored 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<SocietyProtect> CreateSocietyProtect(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    SocietyProtect.AddReserved(builder, Reserved);
    return SocietyProtect.EndSocietyProtect(builder);
  }

  public static void StartSocietyProtect(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// Because the default is 0, a Reserved value of 0 is normally not written to the buffer at all.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<SocietyProtect> EndSocietyProtect(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyProtect>(o);
  }
};


}
