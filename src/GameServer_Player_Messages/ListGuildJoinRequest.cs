/*
 * Reads and builds a request table with one 16-bit Reserved field and no other data.
 * CreateListGuildJoinRequest performs StartObject, the single Add and EndObject on the given
 * builder and returns the table's offset, which the caller still has to finish as the buffer root.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0708, sent by AG_TcpManager.SendListGuildJoinRequest.
public struct ListGuildJoinRequest : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ListGuildJoinRequest GetRootAsListGuildJoinRequest(ByteBuffer _bb) { return GetRootAsListGuildJoinRequest(_bb, new ListGuildJoinRequest()); }
  /// <summary>
  /// The obj argument is a struct copy, so the positioned view comes back only as the return value
  /// and the caller's variable is left unchanged.
  /// </summary>
  public static ListGuildJoinRequest GetRootAsListGuildJoinRequest(ByteBuffer _bb, ListGuildJoinRequest obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ListGuildJoinRequest __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ListGuildJoinRequest> CreateListGuildJoinRequest(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    ListGuildJoinRequest.AddReserved(builder, Reserved);
    return ListGuildJoinRequest.EndListGuildJoinRequest(builder);
  }

  public static void StartListGuildJoinRequest(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<ListGuildJoinRequest> EndListGuildJoinRequest(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ListGuildJoinRequest>(o);
  }
};

}
