/*
 * Builds and reads the version query body, which carries no data of its own beyond a 16-bit
 * Reserved field. Sending the default 0 yields a table with no stored fields, and the reader still
 * reports 0.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0002, sent by StateLogin.GetVersionCodeFromServer.
public struct GetGameVersion : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetGameVersion GetRootAsGetGameVersion(ByteBuffer _bb) { return GetRootAsGetGameVersion(_bb, new GetGameVersion()); }
  public static GetGameVersion GetRootAsGetGameVersion(ByteBuffer _bb, GetGameVersion obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetGameVersion __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<GetGameVersion> CreateGetGameVersion(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    // One slot is opened for the table, matching the single field the Reserved getter reads at
    // vtable entry 4.
    builder.StartObject(1);
    GetGameVersion.AddReserved(builder, Reserved);
    return GetGameVersion.EndGetGameVersion(builder);
  }

  public static void StartGetGameVersion(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// Passing 0 writes nothing, since the third argument is the default the builder skips.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<GetGameVersion> EndGetGameVersion(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetGameVersion>(o);
  }
};

}
