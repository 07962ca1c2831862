/*
 * Encodes and decodes a two-field request table, with a 32-bit activity id in slot 0 and a 16-bit
 * type id in slot 1. CreateActivityTaskGetRank wraps StartObject, both Add calls and
 * EndActivityTaskGetRank on one builder. GetRootAsActivityTaskGetRank reads the same fields back
 * from a received buffer.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x2112, sent by AG_TcpManager.SendActivityTaskGetRank.
public struct ActivityTaskGetRank : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ActivityTaskGetRank GetRootAsActivityTaskGetRank(ByteBuffer _bb) { return GetRootAsActivityTaskGetRank(_bb, new ActivityTaskGetRank()); }
  public static ActivityTaskGetRank GetRootAsActivityTaskGetRank(ByteBuffer _bb, ActivityTaskGetRank obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ActivityTaskGetRank __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint ActivityID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 1 sits at vtable offset 6, which is 4 plus 2 per slot. An absent field and a stored zero
  /// both give 0.
  /// </summary>
  public ushort TypeID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ActivityTaskGetRank> CreateActivityTaskGetRank(FlatBufferBuilder builder,
      uint ActivityID = 0,
      ushort TypeID = 0) {
    builder.StartObject(2);
    // The 4-byte id is added before the 2-byte type, so the wider field is aligned first.
    ActivityTaskGetRank.AddActivityID(builder, ActivityID);
    ActivityTaskGetRank.AddTypeID(builder, TypeID);
    return ActivityTaskGetRank.EndActivityTaskGetRank(builder);
  }

  public static void StartActivityTaskGetRank(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddActivityID(FlatBufferBuilder builder, uint ActivityID) { builder.AddUint(0, ActivityID, 0); }
  public static void AddTypeID(FlatBufferBuilder builder, ushort TypeID) { builder.AddUshort(1, TypeID, 0); }
  public static Offset<ActivityTaskGetRank> EndActivityTaskGetRank(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ActivityTaskGetRank>(o);
  }
};

}
