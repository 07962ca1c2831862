/*
 * Reads and writes a one-slot FlatBuffers table carrying a ushort Reserved.
 * CreateGetPlayerGuildInfo builds it in one call, and GetRootAsGetPlayerGuildInfo views a received
 * buffer in place.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0710, sent by AG_TcpManager.SendGetPlayerGuildInfo.
public struct GetPlayerGuildInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayerGuildInfo GetRootAsGetPlayerGuildInfo(ByteBuffer _bb) { return GetRootAsGetPlayerGuildInfo(_bb, new GetPlayerGuildInfo()); }
  /// <summary>
  /// Adds the little-endian root offset stored at Position to Position itself to find where the
  /// table starts.
  /// </summary>
  public static GetPlayerGuildInfo GetRootAsGetPlayerGuildInfo(ByteBuffer _bb, GetPlayerGuildInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayerGuildInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetPlayerGuildInfo> CreateGetPlayerGuildInfo(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetPlayerGuildInfo.AddReserved(builder, Reserved);
    return GetPlayerGuildInfo.EndGetPlayerGuildInfo(builder);
  }

  public static void StartGetPlayerGuildInfo(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A value of 0 matches the default, so it is not stored, and the getter's absent-slot fallback
  /// returns the same 0.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetPlayerGuildInfo> EndGetPlayerGuildInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayerGuildInfo>(o);
  }
};

}
