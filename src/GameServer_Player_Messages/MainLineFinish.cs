/*
 * Reads and builds a request table with a single 16-bit Reserved field; CreateMainLineFinish
 * writes it in one call.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0A21, sent by AG_TcpManager.SendMainLineFinish.
public struct MainLineFinish : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static MainLineFinish GetRootAsMainLineFinish(ByteBuffer _bb) { return GetRootAsMainLineFinish(_bb, new MainLineFinish()); }
  public static MainLineFinish GetRootAsMainLineFinish(ByteBuffer _bb, MainLineFinish obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public MainLineFinish __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  /// <summary>
  /// Passing Reserved = 0, the default, produces a table with no stored field. AddUshort skips
  /// values equal to its default of 0 unless the builder forces defaults.
  /// </summary>
  public static Offset<MainLineFinish> CreateMainLineFinish(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    MainLineFinish.AddReserved(builder, Reserved);
    return MainLineFinish.EndMainLineFinish(builder);
  }

  public static void StartMainLineFinish(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  /// <summary>
  /// EndObject writes the vtable, possibly sharing an identical one already in the buffer, and
  /// returns the table's position. Offset&lt;MainLineFinish&gt; wraps that position with its type.
  /// </summary>
  public static Offset<MainLineFinish> EndMainLineFinish(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<MainLineFinish>(o);
  }
};

}
