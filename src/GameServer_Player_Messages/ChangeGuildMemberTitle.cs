/*
 * Encodes a request to change a guild member's title: a 32-bit PlayerID and a 16-bit Title.
 * CreateChangeGuildMemberTitle wraps StartObject, both Add calls and EndObject in one call. The
 * separate Start/Add/End methods build the same table step by step, and GetRoot plus the getters
 * decode it on receipt.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0704, sent by AG_TcpManager.SendChangeGuildMemberTitle.
public struct ChangeGuildMemberTitle : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChangeGuildMemberTitle GetRootAsChangeGuildMemberTitle(ByteBuffer _bb) { return GetRootAsChangeGuildMemberTitle(_bb, new ChangeGuildMemberTitle()); }
  public static ChangeGuildMemberTitle GetRootAsChangeGuildMemberTitle(ByteBuffer _bb, ChangeGuildMemberTitle obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChangeGuildMemberTitle __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint PlayerID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Read as a ushort; slot 1 sits at vtable offset 6.
  /// </summary>
  public ushort Title { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ChangeGuildMemberTitle> CreateChangeGuildMemberTitle(FlatBufferBuilder builder,
      uint PlayerID = 0,
      ushort Title = 0) {
    builder.StartObject(2);
    // PlayerID, the wider field, is added before Title so the builder pads less. The slot numbers
    // keep the fields apart regardless of call order.
    ChangeGuildMemberTitle.AddPlayerID(builder, PlayerID);
    ChangeGuildMemberTitle.AddTitle(builder, Title);
    return ChangeGuildMemberTitle.EndChangeGuildMemberTitle(builder);
  }

  public static void StartChangeGuildMemberTitle(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(0, PlayerID, 0); }
  public static void AddTitle(FlatBufferBuilder builder, ushort Title) { builder.AddUshort(1, Title, 0); }
  public static Offset<ChangeGuildMemberTitle> EndChangeGuildMemberTitle(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChangeGuildMemberTitle>(o);
  }
};

}
