/*
 * Request table whose only field is a ushort named Reserved. A sender builds it with
 * CreateGetPlayerAllAdultChild or the Start, AddReserved, End sequence. A receiver maps it over a
 * ByteBuffer with GetRootAsGetPlayerAllAdultChild and reads Reserved on demand.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0305, sent by AG_TcpManager.SendGetPlayerAllAdultChild.
public struct GetPlayerAllAdultChild : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayerAllAdultChild GetRootAsGetPlayerAllAdultChild(ByteBuffer _bb) { return GetRootAsGetPlayerAllAdultChild(_bb, new GetPlayerAllAdultChild()); }
  /// <summary>
  /// Position must be at the 4-byte root offset, and the table start is that offset plus Position;
  /// for example, a stored 12 at Position 0 puts the table at byte 12.
  /// </summary>
  public static GetPlayerAllAdultChild GetRootAsGetPlayerAllAdultChild(ByteBuffer _bb, GetPlayerAllAdultChild obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayerAllAdultChild __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetPlayerAllAdultChild> CreateGetPlayerAllAdultChild(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetPlayerAllAdultChild.AddReserved(builder, Reserved);
    return GetPlayerAllAdultChild.EndGetPlayerAllAdultChild(builder);
  }

  public static void StartGetPlayerAllAdultChild(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  /// <summary>
  /// Must follow StartGetPlayerAllAdultChild on the same builder with no other object opened in
  /// between.
  /// </summary>
  public static Offset<GetPlayerAllAdultChild> EndGetPlayerAllAdultChild(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayerAllAdultChild>(o);
  }
};

}
