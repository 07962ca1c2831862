/*
 * Wraps a FlatBuffers table for a request whose only field is an optional ushort, Reserved, in
 * slot 0. Reading goes through GetRootAsGetAchievement, which points the private table cursor at
 * the root table. Writing uses CreateGetAchievement, or StartGetAchievement, AddReserved and
 * EndGetAchievement called in that order on one builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0A10, sent by AG_TcpManager.SendGetAchievement.
public struct GetAchievement : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetAchievement GetRootAsGetAchievement(ByteBuffer _bb) { return GetRootAsGetAchievement(_bb, new GetAchievement()); }
  /// <summary>
  /// The root table's location is the int stored at the buffer's current Position plus that
  /// Position, so a Position of 0 with a stored 12 puts the table at byte 12.
  /// </summary>
  public static GetAchievement GetRootAsGetAchievement(ByteBuffer _bb, GetAchievement obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetAchievement __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetAchievement> CreateGetAchievement(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetAchievement.AddReserved(builder, Reserved);
    return GetAchievement.EndGetAchievement(builder);
  }

  public static void StartGetAchievement(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetAchievement> EndGetAchievement(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetAchievement>(o);
  }
};

}
