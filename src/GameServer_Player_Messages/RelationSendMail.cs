/*
 * Builds and reads the request that sends a relation mail, a two-field FlatBuffers table holding a
 * target player ID and a text body. The Content string must be created in the builder before
 * StartRelationSendMail or CreateRelationSendMail opens the table, because nested construction is
 * not allowed. Readers take the buffer root and read both fields through the vtable.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0381, sent by AG_TcpManager.SendRelationSendMail.
public struct RelationSendMail : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RelationSendMail GetRootAsRelationSendMail(ByteBuffer _bb) { return GetRootAsRelationSendMail(_bb, new RelationSendMail()); }
  public static RelationSendMail GetRootAsRelationSendMail(ByteBuffer _bb, RelationSendMail obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RelationSendMail __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string Content { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  public static Offset<RelationSendMail> CreateRelationSendMail(FlatBufferBuilder builder,
      uint PlayerID = 0,
      StringOffset ContentOffset = default(StringOffset)) {
    // The 4-byte Content offset is added before the uint. A zero PlayerID or a default
    // StringOffset equals its default and is skipped, so the reader sees 0 or null.
    builder.StartObject(2);
    RelationSendMail.AddContent(builder, ContentOffset);
    RelationSendMail.AddPlayerID(builder, PlayerID);
    return RelationSendMail.EndRelationSendMail(builder);
  }

  public static void StartRelationSendMail(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static void AddContent(FlatBufferBuilder builder, StringOffset ContentOffset) { builder.AddOffset(1, ContentOffset.Value, 0); }
  public static Offset<RelationSendMail> EndRelationSendMail(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RelationSendMail>(o);
  }
};

}
