/*
 * Wraps a request table with one optional ushort Reserved in slot 0. GetRootAsGetBossInfo reads it
 * from a received buffer, and CreateGetBossInfo, or StartGetBossInfo, AddReserved and
 * EndGetBossInfo in order, writes it.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0441, sent by AG_TcpManager.SendGetBossInfo.
public struct GetBossInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetBossInfo GetRootAsGetBossInfo(ByteBuffer _bb) { return GetRootAsGetBossInfo(_bb, new GetBossInfo()); }
  /// <summary>
  /// obj is a struct passed by value, so the caller must keep the returned copy; the caller's own
  /// variable is not changed.
  /// </summary>
  public static GetBossInfo GetRootAsGetBossInfo(ByteBuffer _bb, GetBossInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetBossInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetBossInfo> CreateGetBossInfo(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetBossInfo.AddReserved(builder, Reserved);
    return GetBossInfo.EndGetBossInfo(builder);
  }

  public static void StartGetBossInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  /// <summary>
  /// EndObject writes the vtable and returns the table's position, which is wrapped in
  /// Offset&lt;GetBossInfo&gt; so it can be stored wherever that type is expected.
  /// </summary>
  public static Offset<GetBossInfo> EndGetBossInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetBossInfo>(o);
  }
};

}
