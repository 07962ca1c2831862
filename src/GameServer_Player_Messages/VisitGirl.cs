/*
 * Encodes four ushort values, Type, MinLuck, AutoIncreaseLuck1 and AutoIncreaseLuck2, as a
 * FlatBuffers table. The receiver places a reader with GetRootAsVisitGirl and reads each getter.
 * The sender uses CreateVisitGirl or the Start, Add and End sequence.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x033B, sent by AG_TcpManager.SendVisitGirl.
public struct VisitGirl : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static VisitGirl GetRootAsVisitGirl(ByteBuffer _bb) { return GetRootAsVisitGirl(_bb, new VisitGirl()); }
  public static VisitGirl GetRootAsVisitGirl(ByteBuffer _bb, VisitGirl obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public VisitGirl __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Field n lives at vtable offset 4 + 2n, so AutoIncreaseLuck2 (field 3) is at offset 10. Any
  /// getter whose lookup gives 0 returns 0.
  /// </summary>
  public ushort Type { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort MinLuck { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort AutoIncreaseLuck1 { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ushort AutoIncreaseLuck2 { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<VisitGirl> CreateVisitGirl(FlatBufferBuilder builder,
      ushort Type = 0,
      ushort MinLuck = 0,
      ushort AutoIncreaseLuck1 = 0,
      ushort AutoIncreaseLuck2 = 0) {
    builder.StartObject(4);
    // Adding in reverse slot order changes only the layout inside the buffer. Readers locate
    // fields by slot, so swapping these calls does not change what is decoded.
    VisitGirl.AddAutoIncreaseLuck2(builder, AutoIncreaseLuck2);
    VisitGirl.AddAutoIncreaseLuck1(builder, AutoIncreaseLuck1);
    VisitGirl.AddMinLuck(builder, MinLuck);
    VisitGirl.AddType(builder, Type);
    return VisitGirl.EndVisitGirl(builder);
  }

  public static void StartVisitGirl(FlatBufferBuilder builder) { builder.StartObject(4); }
  /// <summary>
  /// Each Add passes 0 as the default, so zero values are not stored and take no bytes.
  /// </summary>
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(0, Type, 0); }
  public static void AddMinLuck(FlatBufferBuilder builder, ushort MinLuck) { builder.AddUshort(1, MinLuck, 0); }
  public static void AddAutoIncreaseLuck1(FlatBufferBuilder builder, ushort AutoIncreaseLuck1) { builder.AddUshort(2, AutoIncreaseLuck1, 0); }
  public static void AddAutoIncreaseLuck2(FlatBufferBuilder builder, ushort AutoIncreaseLuck2) { builder.AddUshort(3, AutoIncreaseLuck2, 0); }
  public static Offset<VisitGirl> EndVisitGirl(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<VisitGirl>(o);
  }
};

}
