/*
 * Builds and reads the title item list request, a one-field FlatBuffers table whose only field is
 * a ushort named Reserved. Readers locate the table with GetRootAsTitleItemList, and writers use
 * CreateTitleItemList or Start, AddReserved and End on one builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0B50, sent by AG_TcpManager.SendTitleItemList.
public struct TitleItemList : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TitleItemList GetRootAsTitleItemList(ByteBuffer _bb) { return GetRootAsTitleItemList(_bb, new TitleItemList()); }
  public static TitleItemList GetRootAsTitleItemList(ByteBuffer _bb, TitleItemList obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TitleItemList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<TitleItemList> CreateTitleItemList(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    TitleItemList.AddReserved(builder, Reserved);
    return TitleItemList.EndTitleItemList(builder);
  }

  public static void StartTitleItemList(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// With the default of 0 the builder leaves slot 0 out, so a request built with Reserved 0 still
  /// reads back as 0 through the absent-slot fallback.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<TitleItemList> EndTitleItemList(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TitleItemList>(o);
  }
};

}
