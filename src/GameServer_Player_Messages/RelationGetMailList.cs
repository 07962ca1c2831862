/*
 * Defines a request table with a single 32-bit PlayerID. It is read through
 * GetRootAsRelationGetMailList and written either with CreateRelationGetMailList or with the
 * Start, Add and End methods in that order.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0380, sent by AG_TcpManager.SendRelationGetMailList.
public struct RelationGetMailList : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationGetMailList GetRootAsRelationGetMailList(ByteBuffer _bb) { return GetRootAsRelationGetMailList(_bb, new RelationGetMailList()); }
  public static RelationGetMailList GetRootAsRelationGetMailList(ByteBuffer _bb, RelationGetMailList obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationGetMailList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// An absent PlayerID reads as 0. Under default builder settings a PlayerID of 0 is never
  /// written, so the reader sees the two cases as the same.
  /// </summary>
  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<RelationGetMailList> CreateRelationGetMailList(FlatBufferBuilder builder,
      uint PlayerID = 0) {
    // StartObject(1) reserves exactly one vtable slot, so only slot index 0 fits in this table.
    builder.StartObject(1);
    RelationGetMailList.AddPlayerID(builder, PlayerID);
    return RelationGetMailList.EndRelationGetMailList(builder);
  }

  public static void StartRelationGetMailList(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static Offset<RelationGetMailList> EndRelationGetMailList(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationGetMailList>(o);
  }
};

}
