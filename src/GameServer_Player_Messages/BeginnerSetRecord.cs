/*
 * Reads and writes a one-field table whose only field is the ushort Record. Readers wrap a
 * received buffer with GetRootAsBeginnerSetRecord and then read Record. Writers either call
 * CreateBeginnerSetRecord, or call StartBeginnerSetRecord, AddRecord and EndBeginnerSetRecord in
 * that order on one builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x03D0, sent by AG_TcpManager.SendNewPlayerSet.
public struct BeginnerSetRecord : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BeginnerSetRecord GetRootAsBeginnerSetRecord(ByteBuffer _bb) { return GetRootAsBeginnerSetRecord(_bb, new BeginnerSetRecord()); }
  public static BeginnerSetRecord GetRootAsBeginnerSetRecord(ByteBuffer _bb, BeginnerSetRecord obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public BeginnerSetRecord __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable slot 4 is field index 0. AddRecord passes 0 as the default, so a Record of 0 is not
  /// stored; __offset then returns 0 and the getter yields 0, so an absent field and a zero field
  /// read the same.
  /// </summary>
  public ushort Record { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<BeginnerSetRecord> CreateBeginnerSetRecord(FlatBufferBuilder builder,
      ushort Record = 0) {
    builder.StartObject(1);
    BeginnerSetRecord.AddRecord(builder, Record);
    return BeginnerSetRecord.EndBeginnerSetRecord(builder);
  }

  public static void StartBeginnerSetRecord(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddRecord(FlatBufferBuilder builder, ushort Record) { builder.AddUshort(0, Record, 0); }
  public static Offset<BeginnerSetRecord> EndBeginnerSetRecord(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<BeginnerSetRecord>(o);
  }
};

}
