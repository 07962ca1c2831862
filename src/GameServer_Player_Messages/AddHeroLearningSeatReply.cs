/*
 * Reads and writes a four-field FlatBuffers table for a reply carrying a return code, a learning
 * ID, a diamond amount and an added cost. Reading starts from GetRootAsAddHeroLearningSeatReply,
 * which places a Table view over an existing ByteBuffer. Each property then looks up its field
 * through the vtable and falls back to zero when the field was not written. Writing goes through
 * CreateAddHeroLearningSeatReply, or through StartAddHeroLearningSeatReply, the Add methods and
 * EndAddHeroLearningSeatReply called in that order on one builder.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct AddHeroLearningSeatReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AddHeroLearningSeatReply GetRootAsAddHeroLearningSeatReply(ByteBuffer _bb) { return GetRootAsAddHeroLearningSeatReply(_bb, new AddHeroLearningSeatReply()); }
  /// <summary>
  /// The first four bytes at Position hold the root table's offset relative to Position; with
  /// Position 0 and a stored 12, the table starts at byte 12.
  /// </summary>
  public static AddHeroLearningSeatReply GetRootAsAddHeroLearningSeatReply(ByteBuffer _bb, AddHeroLearningSeatReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AddHeroLearningSeatReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong LearningID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong Diamond { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// Vtable offset 10 is slot 3 (4 + 2 × 3), which is the slot AddAddCost writes.
  /// </summary>
  public ushort AddCost { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<AddHeroLearningSeatReply> CreateAddHeroLearningSeatReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong LearningID = 0,
      ulong Diamond = 0,
      ushort AddCost = 0) {
    builder.StartObject(4);
    AddDiamond(builder, Diamond);
    AddLearningID(builder, LearningID);
    AddRetCode(builder, RetCode);
    AddAddCost(builder, AddCost);
    return EndAddHeroLearningSeatReply(builder);
  }

  public static void StartAddHeroLearningSeatReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddLearningID(FlatBufferBuilder builder, ulong LearningID) { builder.AddUlong(1, LearningID, 0); }
  public static void AddDiamond(FlatBufferBuilder builder, ulong Diamond) { builder.AddUlong(2, Diamond, 0); }
  public static void AddAddCost(FlatBufferBuilder builder, ushort AddCost) { builder.AddUshort(3, AddCost, 0); }
  public static Offset<AddHeroLearningSeatReply> EndAddHeroLearningSeatReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<AddHeroLearningSeatReply>(o);
  }
};
}
