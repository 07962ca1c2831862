/*
 * Reads and writes the reply that carries the version as one string field. A reader gets null when
 * the string is absent, so callers need to check before using it; a writer must create the string
 * with the builder first and pass its offset here.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1002 to GetGameVersion.
public struct GetGameVersionReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetGameVersionReply GetRootAsGetGameVersionReply(ByteBuffer _bb) { return GetRootAsGetGameVersionReply(_bb, new GetGameVersionReply()); }
  public static GetGameVersionReply GetRootAsGetGameVersionReply(ByteBuffer _bb, GetGameVersionReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetGameVersionReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// The string is decoded from the buffer bytes on each read, so repeated reads make new string
  /// objects.
  /// </summary>
  public string Version { get { int o = __p.__offset(4); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  public static Offset<GetGameVersionReply> CreateGetGameVersionReply(FlatBufferBuilder builder,
      StringOffset VersionOffset = default(StringOffset)) {
    builder.StartObject(1);
    GetGameVersionReply.AddVersion(builder, VersionOffset);
    return GetGameVersionReply.EndGetGameVersionReply(builder);
  }

  public static void StartGetGameVersionReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// A default StringOffset has value 0, so nothing is stored and Version reads as null.
  /// </summary>
  public static void AddVersion(FlatBufferBuilder builder, StringOffset VersionOffset) { builder.AddOffset(0, VersionOffset.Value, 0); }
  public static Offset<GetGameVersionReply> EndGetGameVersionReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetGameVersionReply>(o);
  }
};

}
