/*
 * Builds and reads a request to change a girl's title: a table with a 32-bit GirlID in slot 0 and
 * a 32-bit Title in slot 1. The struct holds only the ByteBuffer and the table's position, so each
 * getter reads straight from the buffer on demand.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x033C, sent by AG_TcpManager.SendChangeGirlTitle.
public struct ChangeGirlTitle : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChangeGirlTitle GetRootAsChangeGirlTitle(ByteBuffer _bb) { return GetRootAsChangeGirlTitle(_bb, new ChangeGirlTitle()); }
  public static ChangeGirlTitle GetRootAsChangeGirlTitle(ByteBuffer _bb, ChangeGirlTitle obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChangeGirlTitle __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint GirlID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Title is read as a full uint from vtable offset 6. AddTitle skips a title of 0 on write, and
  /// it reads back as 0 anyway.
  /// </summary>
  public uint Title { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<ChangeGirlTitle> CreateChangeGirlTitle(FlatBufferBuilder builder,
      uint GirlID = 0,
      uint Title = 0) {
    builder.StartObject(2);
    ChangeGirlTitle.AddTitle(builder, Title);
    ChangeGirlTitle.AddGirlID(builder, GirlID);
    return ChangeGirlTitle.EndChangeGirlTitle(builder);
  }

  /// <summary>
  /// StartChangeGirlTitle reserves two slots. The Add calls must follow it, and EndChangeGirlTitle
  /// must close the table before another object is started.
  /// </summary>
  public static void StartChangeGirlTitle(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddGirlID(FlatBufferBuilder builder, uint GirlID) { builder.AddUint(0, GirlID, 0); }
  public static void AddTitle(FlatBufferBuilder builder, uint Title) { builder.AddUint(1, Title, 0); }
  public static Offset<ChangeGirlTitle> EndChangeGirlTitle(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChangeGirlTitle>(o);
  }
};

}
