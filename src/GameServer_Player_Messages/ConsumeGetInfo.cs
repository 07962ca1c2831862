/*
 * Encodes a FlatBuffers table with one ushort field, Reserved, in slot 0. It is read after
 * GetRootAsConsumeGetInfo and written with CreateConsumeGetInfo or the Start, Add, End sequence.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0C03, sent by AG_TcpManager.SendConsumeGetInfo.
public struct ConsumeGetInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ConsumeGetInfo GetRootAsConsumeGetInfo(ByteBuffer _bb) { return GetRootAsConsumeGetInfo(_bb, new ConsumeGetInfo()); }
  public static ConsumeGetInfo GetRootAsConsumeGetInfo(ByteBuffer _bb, ConsumeGetInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ConsumeGetInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ConsumeGetInfo> CreateConsumeGetInfo(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    // With the default 0 the field is left out, so the table is written with no field data, and
    // the reader still gets 0.
    ConsumeGetInfo.AddReserved(builder, Reserved);
    return ConsumeGetInfo.EndConsumeGetInfo(builder);
  }

  /// <summary>
  /// Must be followed by EndConsumeGetInfo on the same builder before another table or vector is
  /// begun.
  /// </summary>
  public static void StartConsumeGetInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<ConsumeGetInfo> EndConsumeGetInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ConsumeGetInfo>(o);
  }
};

}
