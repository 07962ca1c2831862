/*
 * Defines a reply table with no fields, so its only content is the empty object that
 * EndQuitGuildReply closes; GetRootAsQuitGuildReply only positions a reader on the root, since
 * there is nothing to read.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1705 to QuitGuild.
public struct QuitGuildReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static QuitGuildReply GetRootAsQuitGuildReply(ByteBuffer _bb) { return GetRootAsQuitGuildReply(_bb, new QuitGuildReply()); }
  public static QuitGuildReply GetRootAsQuitGuildReply(ByteBuffer _bb, QuitGuildReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public QuitGuildReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }


  public static Offset<QuitGuildReply> CreateQuitGuildReply(FlatBufferBuilder builder) {
    // StartObject(0) still opens a table, so EndObject writes a vtable with no slots and returns
    // the table's offset, which can be passed to the builder's Finish to make it the root.
    builder.StartObject(0);
    return QuitGuildReply.EndQuitGuildReply(builder);
  }

  public static void StartQuitGuildReply(FlatBufferBuilder builder) { builder.StartObject(0); }
  public static Offset<QuitGuildReply> EndQuitGuildReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<QuitGuildReply>(o);
  }
};

}
