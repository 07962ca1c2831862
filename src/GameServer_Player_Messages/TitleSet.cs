/*
 * Encodes the title set request as a one-field FlatBuffers table holding a uint ItemID, read
 * through GetRootAsTitleSet and written with CreateTitleSet or StartTitleSet, AddItemID and
 * EndTitleSet on one builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0B52, sent by AG_TcpManager.SendTitleSet.
public struct TitleSet : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TitleSet GetRootAsTitleSet(ByteBuffer _bb) { return GetRootAsTitleSet(_bb, new TitleSet()); }
  public static TitleSet GetRootAsTitleSet(ByteBuffer _bb, TitleSet obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TitleSet __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Reads vtable slot 0 on each access; an ItemID of 0 is not stored by default, so an absent slot
  /// and an explicit 0 both read as 0.
  /// </summary>
  public uint ItemID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<TitleSet> CreateTitleSet(FlatBufferBuilder builder,
      uint ItemID = 0) {
    builder.StartObject(1);
    TitleSet.AddItemID(builder, ItemID);
    return TitleSet.EndTitleSet(builder);
  }

  public static void StartTitleSet(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddItemID(FlatBufferBuilder builder, uint ItemID) { builder.AddUint(0, ItemID, 0); }
  public static Offset<TitleSet> EndTitleSet(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TitleSet>(o);
  }
};

}
