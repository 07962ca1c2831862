/*
 * Wraps a one-field FlatBuffers table whose only value is a uint result code in slot 0. It is read
 * through GetRootAsCreatePlayerReply and written by CreateCreatePlayerReply or the Start, Add, End
 * calls.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1301 to CreatePlayer.
public struct CreatePlayerReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CreatePlayerReply GetRootAsCreatePlayerReply(ByteBuffer _bb) { return GetRootAsCreatePlayerReply(_bb, new CreatePlayerReply()); }
  public static CreatePlayerReply GetRootAsCreatePlayerReply(ByteBuffer _bb, CreatePlayerReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CreatePlayerReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Returns 0 both when the sender wrote 0 and when the field is missing, since AddRetCode leaves
  /// out a value equal to its default 0.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<CreatePlayerReply> CreateCreatePlayerReply(FlatBufferBuilder builder,
      uint RetCode = 0) {
    builder.StartObject(1);
    CreatePlayerReply.AddRetCode(builder, RetCode);
    return CreatePlayerReply.EndCreatePlayerReply(builder);
  }

  /// <summary>
  /// Must be paired with EndCreatePlayerReply on the same builder.
  /// </summary>
  public static void StartCreatePlayerReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static Offset<CreatePlayerReply> EndCreatePlayerReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CreatePlayerReply>(o);
  }
};

}
