/*
 * Reads and writes a one-field request table holding the ushort Type. A reader wraps the buffer
 * with GetRootAsBuildGuild, and a writer uses CreateBuildGuild or calls Start, AddType and End in
 * order on one builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0720, sent by AG_TcpManager.SendBuildGuild.
public struct BuildGuild : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BuildGuild GetRootAsBuildGuild(ByteBuffer _bb) { return GetRootAsBuildGuild(_bb, new BuildGuild()); }
  public static BuildGuild GetRootAsBuildGuild(ByteBuffer _bb, BuildGuild obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public BuildGuild __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A Type of 0 is never stored, because 0 is the default passed to AddUshort. Reading an absent
  /// slot 4 returns 0.
  /// </summary>
  public ushort Type { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<BuildGuild> CreateBuildGuild(FlatBufferBuilder builder,
      ushort Type = 0) {
    builder.StartObject(1);
    BuildGuild.AddType(builder, Type);
    return BuildGuild.EndBuildGuild(builder);
  }

  public static void StartBuildGuild(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(0, Type, 0); }
  public static Offset<BuildGuild> EndBuildGuild(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<BuildGuild>(o);
  }
};

}
