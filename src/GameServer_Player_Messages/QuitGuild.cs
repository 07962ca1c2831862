/*
 * Encodes a guild-leave request as a table with a single 16-bit Reserved field; GetRootAsQuitGuild
 * reads it back, and CreateQuitGuild, or Start, AddReserved and EndQuitGuild, write it.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0705, sent by AG_TcpManager.SendQuitGuild.
public struct QuitGuild : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static QuitGuild GetRootAsQuitGuild(ByteBuffer _bb) { return GetRootAsQuitGuild(_bb, new QuitGuild()); }
  public static QuitGuild GetRootAsQuitGuild(ByteBuffer _bb, QuitGuild obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public QuitGuild __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<QuitGuild> CreateQuitGuild(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    QuitGuild.AddReserved(builder, Reserved);
    return QuitGuild.EndQuitGuild(builder);
  }

  public static void StartQuitGuild(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// Index 0 maps to vtable offset 4 in the getter; a value of 0 equals the default and is not
  /// written, so the getter's fallback of 0 reproduces it.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<QuitGuild> EndQuitGuild(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<QuitGuild>(o);
  }
};

}
