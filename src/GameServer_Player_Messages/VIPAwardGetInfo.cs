/*
 * Wraps a one-field FlatBuffers table holding only the ushort Reserved. It is read through
 * GetRootAsVIPAwardGetInfo and built with CreateVIPAwardGetInfo or with the Start, Add and End
 * methods.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0C21, sent by AG_TcpManager.SendVIPAwardGetInfo.
public struct VIPAwardGetInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static VIPAwardGetInfo GetRootAsVIPAwardGetInfo(ByteBuffer _bb) { return GetRootAsVIPAwardGetInfo(_bb, new VIPAwardGetInfo()); }
  /// <summary>
  /// For example, Position 0 holding 8 puts the root table at byte 8.
  /// </summary>
  public static VIPAwardGetInfo GetRootAsVIPAwardGetInfo(ByteBuffer _bb, VIPAwardGetInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public VIPAwardGetInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<VIPAwardGetInfo> CreateVIPAwardGetInfo(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    VIPAwardGetInfo.AddReserved(builder, Reserved);
    return VIPAwardGetInfo.EndVIPAwardGetInfo(builder);
  }

  public static void StartVIPAwardGetInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// Reserved defaults to 0, and a 0 value is skipped. That leaves an empty table, whose getter
  /// still returns 0 on the receiving side.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<VIPAwardGetInfo> EndVIPAwardGetInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<VIPAwardGetInfo>(o);
  }
};

}
