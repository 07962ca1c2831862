/*
 * Reads and writes a two-slot FlatBuffers table carrying a ushort Reserved and a uint PlayerID.
 * CreateGetPlayerInfo builds it in one call, and GetRootAsGetPlayerInfo views a received buffer in
 * place.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0300, sent by AG_TcpManager.SendGetPlayerInfo.
public struct GetPlayerInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayerInfo GetRootAsGetPlayerInfo(ByteBuffer _bb) { return GetRootAsGetPlayerInfo(_bb, new GetPlayerInfo()); }
  public static GetPlayerInfo GetRootAsGetPlayerInfo(ByteBuffer _bb, GetPlayerInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayerInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Slot 1 sits at vtable offset 6. A PlayerID of 0 is never stored because the builder skips
  /// defaults, so 0 here cannot tell an absent value from a zero.
  /// </summary>
  public uint PlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<GetPlayerInfo> CreateGetPlayerInfo(FlatBufferBuilder builder,
      ushort Reserved = 0,
      uint PlayerID = 0) {
    builder.StartObject(2);
    // PlayerID goes first as the wider 4-byte field, so the 2-byte Reserved packs after it with
    // less padding.
    GetPlayerInfo.AddPlayerID(builder, PlayerID);
    GetPlayerInfo.AddReserved(builder, Reserved);
    return GetPlayerInfo.EndGetPlayerInfo(builder);
  }

  public static void StartGetPlayerInfo(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(1, PlayerID, 0); }
  /// <summary>
  /// EndObject writes the vtable for the fields added since StartObject and returns the table's
  /// offset.
  /// </summary>
  public static Offset<GetPlayerInfo> EndGetPlayerInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayerInfo>(o);
  }
};

}
