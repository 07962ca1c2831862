/*
 * Builds and reads the request body for the area list, a table whose only field is a 16-bit
 * Reserved value. Most senders can use CreateGetAreas with the default, which writes a table with
 * no stored field because a value equal to its default is left out.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0010, sent by AG_TcpManager.SendGetArea.
public struct GetAreas : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetAreas GetRootAsGetAreas(ByteBuffer _bb) { return GetRootAsGetAreas(_bb, new GetAreas()); }
  public static GetAreas GetRootAsGetAreas(ByteBuffer _bb, GetAreas obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetAreas __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Reads back 0 both when the field was left out and when it was sent as 0.
  /// </summary>
  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetAreas> CreateGetAreas(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetAreas.AddReserved(builder, Reserved);
    return GetAreas.EndGetAreas(builder);
  }

  public static void StartGetAreas(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetAreas> EndGetAreas(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetAreas>(o);
  }
};

}
