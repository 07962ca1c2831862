/*
 * Builds and reads a request table holding one 16-bit Reserved field. The two GetRoot overloads
 * differ only in whether the caller supplies the struct to fill, and both read the 4-byte root
 * offset at the buffer's Position. CreateGetWeddingNotify runs the Start, Add and End steps in
 * order. A Reserved of 0 is left out of the table and reads back as 0.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0358, sent by AG_TcpManager.SendGetWeddingNotify.
public struct GetWeddingNotify : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetWeddingNotify GetRootAsGetWeddingNotify(ByteBuffer _bb) { return GetRootAsGetWeddingNotify(_bb, new GetWeddingNotify()); }
  public static GetWeddingNotify GetRootAsGetWeddingNotify(ByteBuffer _bb, GetWeddingNotify obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetWeddingNotify __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetWeddingNotify> CreateGetWeddingNotify(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    GetWeddingNotify.AddReserved(builder, Reserved);
    return GetWeddingNotify.EndGetWeddingNotify(builder);
  }

  public static void StartGetWeddingNotify(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A value equal to the default 0 is not written unless the builder forces defaults.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetWeddingNotify> EndGetWeddingNotify(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetWeddingNotify>(o);
  }
};

}
