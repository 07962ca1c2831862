/*
 * Reads and builds a request table whose one field is a 16-bit Reserved value, defaulting to 0.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0703, sent by AG_TcpManager.SendListGuildMember.
public struct ListGuildMember : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ListGuildMember GetRootAsListGuildMember(ByteBuffer _bb) { return GetRootAsListGuildMember(_bb, new ListGuildMember()); }
  public static ListGuildMember GetRootAsListGuildMember(ByteBuffer _bb, ListGuildMember obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ListGuildMember __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// __offset(4) looks up slot 0 in the table's vtable. When the vtable is too short or holds 0 for
  /// that slot, the field counts as absent and 0 is returned.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ListGuildMember> CreateListGuildMember(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    ListGuildMember.AddReserved(builder, Reserved);
    return ListGuildMember.EndListGuildMember(builder);
  }

  /// <summary>
  /// StartListGuildMember must be followed by any Add calls and then EndListGuildMember on the same
  /// builder, before another table or vector is started.
  /// </summary>
  public static void StartListGuildMember(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<ListGuildMember> EndListGuildMember(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ListGuildMember>(o);
  }
};

}
