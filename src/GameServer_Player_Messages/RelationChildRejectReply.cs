/*
 * Wraps a two-field FlatBuffers reply table with a ushort RetCode and a uint PlayerID.
 * GetRootAsRelationChildRejectReply finds the root table, and each getter reads its vtable slot,
 * falling back to 0 when the field was not stored. Build one with CreateRelationChildRejectReply,
 * or with StartRelationChildRejectReply, the Add methods and EndRelationChildRejectReply in that
 * order.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct RelationChildRejectReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationChildRejectReply GetRootAsRelationChildRejectReply(ByteBuffer _bb) { return GetRootAsRelationChildRejectReply(_bb, new RelationChildRejectReply()); }
  public static RelationChildRejectReply GetRootAsRelationChildRejectReply(ByteBuffer _bb, RelationChildRejectReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationChildRejectReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot 0, at vtable offset 4, is read as a ushort, matching the AddUshort call in AddRetCode.
  /// </summary>
  public ushort RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint PlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<RelationChildRejectReply> CreateRelationChildRejectReply(FlatBufferBuilder builder,
      ushort RetCode = 0,
      uint PlayerID = 0) {
    builder.StartObject(2);
    // PlayerID (4 bytes) goes in before RetCode (2 bytes), so the larger value is placed first and
    // less padding is needed.
    RelationChildRejectReply.AddPlayerID(builder, PlayerID);
    RelationChildRejectReply.AddRetCode(builder, RetCode);
    return RelationChildRejectReply.EndRelationChildRejectReply(builder);
  }

  public static void StartRelationChildRejectReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, ushort RetCode) { builder.AddUshort(0, RetCode, 0); }
  /// <summary>
  /// Slot 1 here lines up with vtable offset 6 in the PlayerID getter.
  /// </summary>
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(1, PlayerID, 0); }
  public static Offset<RelationChildRejectReply> EndRelationChildRejectReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationChildRejectReply>(o);
  }
};

};
