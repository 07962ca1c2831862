/*
 * Reads and writes a table with two strings, Nickname and ServerName, and two uint fields,
 * PlayerID and ServerID. String getters decode from the shared buffer and return null when the
 * field is absent. A writer must create both strings with the builder's CreateString before
 * calling StartObject, because StringOffsets cannot be produced while the table is open. The
 * writer then passes them to CreateCabinetEventChairmanInfo or to AddNickname and AddServerName.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from CabinetGetEventInfoReply.Chairman.
public struct CabinetEventChairmanInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CabinetEventChairmanInfo GetRootAsCabinetEventChairmanInfo(ByteBuffer _bb) { return GetRootAsCabinetEventChairmanInfo(_bb, new CabinetEventChairmanInfo()); }
  public static CabinetEventChairmanInfo GetRootAsCabinetEventChairmanInfo(ByteBuffer _bb, CabinetEventChairmanInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CabinetEventChairmanInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Null here means the slot was never written. This happens whenever the writer passed a default
  /// StringOffset, whose value 0 is skipped by AddOffset. An empty string that was actually written
  /// reads back as an empty string, not null.
  /// </summary>
  public string Nickname { get { int o = __p.__offset(4); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint PlayerID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string ServerName { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public uint ServerID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<CabinetEventChairmanInfo> CreateCabinetEventChairmanInfo(FlatBufferBuilder builder,
      StringOffset NicknameOffset = default(StringOffset),
      uint PlayerID = 0,
      StringOffset ServerNameOffset = default(StringOffset),
      uint ServerID = 0) {
    // The uint and offset fields are all 4 bytes, so this order affects only where the bytes land.
    // Each getter finds its field through the vtable, so the order does not change any value read
    // back.
    builder.StartObject(4);
    CabinetEventChairmanInfo.AddServerID(builder, ServerID);
    CabinetEventChairmanInfo.AddServerName(builder, ServerNameOffset);
    CabinetEventChairmanInfo.AddPlayerID(builder, PlayerID);
    CabinetEventChairmanInfo.AddNickname(builder, NicknameOffset);
    return CabinetEventChairmanInfo.EndCabinetEventChairmanInfo(builder);
  }

  public static void StartCabinetEventChairmanInfo(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddNickname(FlatBufferBuilder builder, StringOffset NicknameOffset) { builder.AddOffset(0, NicknameOffset.Value, 0); }
  public static void AddPlayerID(FlatBufferBuilder builder, uint PlayerID) { builder.AddUint(1, PlayerID, 0); }
  public static void AddServerName(FlatBufferBuilder builder, StringOffset ServerNameOffset) { builder.AddOffset(2, ServerNameOffset.Value, 0); }
  public static void AddServerID(FlatBufferBuilder builder, uint ServerID) { builder.AddUint(3, ServerID, 0); }
  public static Offset<CabinetEventChairmanInfo> EndCabinetEventChairmanInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CabinetEventChairmanInfo>(o);
  }
};

}
