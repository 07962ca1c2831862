/*
 * Describes a request table whose only field is a 16-bit Reserved value; it is read back through
 * GetRootAsPlayerUpgradeLevel and written through CreatePlayerUpgradeLevel or the Start, Add, End
 * sequence.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0307, sent by AG_TcpManager.SendPlayerUpgradeLevel.
public struct PlayerUpgradeLevel : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PlayerUpgradeLevel GetRootAsPlayerUpgradeLevel(ByteBuffer _bb) { return GetRootAsPlayerUpgradeLevel(_bb, new PlayerUpgradeLevel()); }
  public static PlayerUpgradeLevel GetRootAsPlayerUpgradeLevel(ByteBuffer _bb, PlayerUpgradeLevel obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PlayerUpgradeLevel __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Reserved { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<PlayerUpgradeLevel> CreatePlayerUpgradeLevel(FlatBufferBuilder builder,
      ushort Reserved = 0) {
    builder.StartObject(1);
    PlayerUpgradeLevel.AddReserved(builder, Reserved);
    return PlayerUpgradeLevel.EndPlayerUpgradeLevel(builder);
  }

  public static void StartPlayerUpgradeLevel(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// The trailing 0 is the field's default: FlatBufferBuilder skips writing a value equal to it
  /// unless ForceDefaults is set, and the Reserved getter then returns 0 anyway, so a zero costs no
  /// bytes.
  /// </summary>
  public static void AddReserved(FlatBufferBuilder builder, ushort Reserved) { builder.AddUshort(0, Reserved, 0); }
  public static Offset<PlayerUpgradeLevel> EndPlayerUpgradeLevel(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PlayerUpgradeLevel>(o);
  }
};

}
