/*
 * Reads and writes a reply table holding a return code, a 64-bit Diamond amount, an ExileID and a
 * GirlID. All four fields are scalars, so the reply can be built in one CreateRecallGirlReply call
 * with no earlier builder work. Reading needs only GetRootAsRecallGirlReply on a buffer positioned
 * at the root offset.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1334 to RecallGirl.
public struct RecallGirlReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecallGirlReply GetRootAsRecallGirlReply(ByteBuffer _bb) { return GetRootAsRecallGirlReply(_bb, new RecallGirlReply()); }
  public static RecallGirlReply GetRootAsRecallGirlReply(ByteBuffer _bb, RecallGirlReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecallGirlReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Slots 0 to 3 map to vtable offsets 4, 6, 8 and 10. Every absent field reads as 0, so a RetCode
  /// of 0 cannot be told apart from an unset one.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong Diamond { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong ExileID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint GirlID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<RecallGirlReply> CreateRecallGirlReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong Diamond = 0,
      ulong ExileID = 0,
      uint GirlID = 0) {
    // The two 8-byte fields go in before the two 4-byte ones so the table stays aligned without
    // padding.
    builder.StartObject(4);
    RecallGirlReply.AddExileID(builder, ExileID);
    RecallGirlReply.AddDiamond(builder, Diamond);
    RecallGirlReply.AddGirlID(builder, GirlID);
    RecallGirlReply.AddRetCode(builder, RetCode);
    return RecallGirlReply.EndRecallGirlReply(builder);
  }

  public static void StartRecallGirlReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddDiamond(FlatBufferBuilder builder, ulong Diamond) { builder.AddUlong(1, Diamond, 0); }
  public static void AddExileID(FlatBufferBuilder builder, ulong ExileID) { builder.AddUlong(2, ExileID, 0); }
  public static void AddGirlID(FlatBufferBuilder builder, uint GirlID) { builder.AddUint(3, GirlID, 0); }
  public static Offset<RecallGirlReply> EndRecallGirlReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecallGirlReply>(o);
  }
};

}
