/*
 * Builds and reads the request for the society list, a FlatBuffers table carrying only a ushort
 * Reserved field. A writer calls CreateSocietyGetList, or Start, AddReserved and End in order. A
 * reader takes the buffer root and reads Reserved, which is 0 whether or not it was written.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0BC1, sent by AG_TcpManager.SendSocietyGetList.
public struct SocietyGetList : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyGetList GetRootAsSocietyGetList(ByteBuffer _bb) { return GetRootAsSocietyGetList(_bb, new SocietyGetList()); }
  public static SocietyGetList GetRootAsSocietyGetList(ByteBuffer _bb, SocietyGetList obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyGetList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot 0 at offset 4. An absent slot makes __offset return 0 and the getter return 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<SocietyGetList> CreateSocietyGetList(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    // With Reserved at 0 the builder skips it, so the closed table holds no field data.
    SocietyGetList.AddReserved(builder, Reserved);
    return SocietyGetList.EndSocietyGetList(builder);
  }

  public static void StartSocietyGetList(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<SocietyGetList> EndSocietyGetList(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyGetList>(o);
  }
};

}
