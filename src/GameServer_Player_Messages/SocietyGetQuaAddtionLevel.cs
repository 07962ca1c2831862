/*
 * Reads and writes a one-field FlatBuffers table that carries a single 16-bit value named
 * Reserved. A reader finds the table with GetRootAsSocietyGetQuaAddtionLevel and reads the
 * property. A writer uses either the Create helper or Start, AddReserved and End in that order.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct SocietyGetQuaAddtionLevel : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyGetQuaAddtionLevel GetRootAsSocietyGetQuaAddtionLevel(ByteBuffer _bb) { return GetRootAsSocietyGetQuaAddtionLevel(_bb, new SocietyGetQuaAddtionLevel()); }
  public static SocietyGetQuaAddtionLevel GetRootAsSocietyGetQuaAddtionLevel(ByteBuffer _bb, SocietyGetQuaAddtionLevel obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyGetQuaAddtionLevel __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot 4 is the only field. __offset returns 0 when the vtable lacks that slot, so an absent
  /// field and a stored 0 both read as 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<SocietyGetQuaAddtionLevel> CreateSocietyGetQuaAddtionLevel(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    SocietyGetQuaAddtionLevel.AddReserved(builder, Reserved);
    return SocietyGetQuaAddtionLevel.EndSocietyGetQuaAddtionLevel(builder);
  }

  public static void StartSocietyGetQuaAddtionLevel(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// The third argument is the default, so passing 0 normally leaves the field out of the buffer. A
  /// reader still sees 0 through Reserved.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<SocietyGetQuaAddtionLevel> EndSocietyGetQuaAddtionLevel(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyGetQuaAddtionLevel>(o);
  }
};


}
