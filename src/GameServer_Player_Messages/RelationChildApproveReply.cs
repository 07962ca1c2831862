/*
 * Wraps a four-field FlatBuffers reply table: a ushort RetCode followed by the uints PlayerID,
 * GirlID and Attrib. Readers start from GetRootAsRelationChildApproveReply, and each getter looks
 * up its vtable slot, returning 0 for a field that was not stored. CreateRelationChildApproveReply
 * builds the table in one call. The Start, Add and End methods do the same step by step and must
 * be called in that order on one builder.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct RelationChildApproveReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationChildApproveReply GetRootAsRelationChildApproveReply(ByteBuffer _bb) { return GetRootAsRelationChildApproveReply(_bb, new RelationChildApproveReply()); }
  public static RelationChildApproveReply GetRootAsRelationChildApproveReply(ByteBuffer _bb, RelationChildApproveReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationChildApproveReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slot 0 is read as a ushort, which must match AddRetCode writing it with AddUshort; reading it
  /// as a wider type would take in neighbouring bytes.
  /// </summary>
  public ushort RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint PlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint GirlID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 3 sits at vtable offset 10, that is 4 + 2 × 3.
  /// </summary>
  public uint Attrib { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<RelationChildApproveReply> CreateRelationChildApproveReply(FlatBufferBuilder builder,
      ushort RetCode = 0,
      uint PlayerID = 0,
      uint GirlID = 0,
      uint Attrib = 0) {
    builder.StartObject(4);
    // The three 4-byte uint fields are added before the 2-byte RetCode, so the larger values are
    // placed first and the builder needs less alignment padding.
    RelationChildApproveReply.AddAttrib(builder, Attrib);
    RelationChildApproveReply.AddGirlID(builder, GirlID);
    RelationChildApproveReply.AddPlayerID(builder, PlayerID);
    RelationChildApproveReply.AddRetCode(builder, RetCode);
    return RelationChildApproveReply.EndRelationChildApproveReply(builder);
  }

  public static void StartRelationChildApproveReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, ushort RetCode) { builder.AddUshort(0, RetCode, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(1, PlayerID, 0); }
  public static void AddGirlID(FlatBufferBuilder builder, uint GirlID) { builder.AddUint(2, GirlID, 0); }
  public static void AddAttrib(FlatBufferBuilder builder, uint Attrib) { builder.AddUint(3, Attrib, 0); }
  public static Offset<RelationChildApproveReply> EndRelationChildApproveReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationChildApproveReply>(o);
  }
};

};
