/*
 * Reads and writes a FlatBuffers table for a reply that holds a return code, a 16-bit level and a
 * 64-bit score. Readers enter through GetRootAsSocietyGetQuaAddtionLevelReply, and every property
 * returns 0 when its field is absent. Writers call the Create helper, or call Start, the Add
 * methods and End in that order; the slot index in each Add method, not the call order, decides
 * which property a value lands in.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct SocietyGetQuaAddtionLevelReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SocietyGetQuaAddtionLevelReply GetRootAsSocietyGetQuaAddtionLevelReply(ByteBuffer _bb) { return GetRootAsSocietyGetQuaAddtionLevelReply(_bb, new SocietyGetQuaAddtionLevelReply()); }
  public static SocietyGetQuaAddtionLevelReply GetRootAsSocietyGetQuaAddtionLevelReply(ByteBuffer _bb, SocietyGetQuaAddtionLevelReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SocietyGetQuaAddtionLevelReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Slot 6 is field index 1, which AddLevel writes.
  /// </summary>
  public ushort Level { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Slot 8 is field index 2, which AddScore writes. A score omitted by the writer reads back as 0.
  /// </summary>
  public ulong Score { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<SocietyGetQuaAddtionLevelReply> CreateSocietyGetQuaAddtionLevelReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Level = 0,
      ulong Score = 0) {
    // Score (8 bytes), then RetCode (4 bytes), then Level (2 bytes) are added in falling size
    // order to keep alignment padding small. Slot indexes 2, 0 and 1 still map each value to the
    // right property.
    builder.StartObject(3);
    SocietyGetQuaAddtionLevelReply.AddScore(builder, Score);
    SocietyGetQuaAddtionLevelReply.AddRetCode(builder, RetCode);
    SocietyGetQuaAddtionLevelReply.AddLevel(builder, Level);
    return SocietyGetQuaAddtionLevelReply.EndSocietyGetQuaAddtionLevelReply(builder);
  }

  public static void StartSocietyGetQuaAddtionLevelReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddLevel(FlatBufferBuilder builder, ushort Level) { builder.AddUshort(1, Level, 0); }
  public static void AddScore(FlatBufferBuilder builder, ulong Score) { builder.AddUlong(2, Score, 0); }
  public static Offset<SocietyGetQuaAddtionLevelReply> EndSocietyGetQuaAddtionLevelReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SocietyGetQuaAddtionLevelReply>(o);
  }
};


}
