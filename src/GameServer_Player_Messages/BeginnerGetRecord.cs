/*
 * Reads and builds a request table with a single ushort, Reserved, in slot 0, using the same
 * reader/builder pattern as the other message structs in this namespace.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x03D1, sent by AG_TcpManager.SendNewPlayer.
public struct BeginnerGetRecord : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BeginnerGetRecord GetRootAsBeginnerGetRecord(ByteBuffer _bb) { return GetRootAsBeginnerGetRecord(_bb, new BeginnerGetRecord()); }
  public static BeginnerGetRecord GetRootAsBeginnerGetRecord(ByteBuffer _bb, BeginnerGetRecord obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public BeginnerGetRecord __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Reads 0 both when Reserved was written as 0 and when the table has no entry for it, because
  /// the builder skips a value equal to the default.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<BeginnerGetRecord> CreateBeginnerGetRecord(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    BeginnerGetRecord.AddReserved(builder, Reserved);
    return BeginnerGetRecord.EndBeginnerGetRecord(builder);
  }

  /// <summary>
  /// StartObject(1) reserves one vtable slot. It must be followed by AddReserved (or nothing) and
  /// then EndBeginnerGetRecord.
  /// </summary>
  public static void StartBeginnerGetRecord(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<BeginnerGetRecord> EndBeginnerGetRecord(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<BeginnerGetRecord>(o);
  }
};

}
