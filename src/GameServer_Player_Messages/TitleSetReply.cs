/*
 * Holds the title set reply as a two-field FlatBuffers table, with a uint RetCode in slot 0 and a
 * ushort Title in slot 1. Getters read the shared ByteBuffer on each access and return 0 for an
 * absent slot. CreateTitleSetReply, or Start, the Add calls and End on one builder, writes it.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1B52 to TitleSet.
public struct TitleSetReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TitleSetReply GetRootAsTitleSetReply(ByteBuffer _bb) { return GetRootAsTitleSetReply(_bb, new TitleSetReply()); }
  public static TitleSetReply GetRootAsTitleSetReply(ByteBuffer _bb, TitleSetReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TitleSetReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Title { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<TitleSetReply> CreateTitleSetReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Title = 0) {
    builder.StartObject(2);
    // RetCode (4 bytes) is added before Title (2 bytes), largest first, which keeps the builder's
    // alignment padding small.
    TitleSetReply.AddRetCode(builder, RetCode);
    TitleSetReply.AddTitle(builder, Title);
    return TitleSetReply.EndTitleSetReply(builder);
  }

  public static void StartTitleSetReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddTitle(FlatBufferBuilder builder, ushort Title) { builder.AddUshort(1, Title, 0); }
  public static Offset<TitleSetReply> EndTitleSetReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TitleSetReply>(o);
  }
};

}
