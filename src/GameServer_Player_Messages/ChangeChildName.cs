/*
 * Carries a child rename request: a 64-bit ChildID and a ChildName string, built by
 * CreateChangeChildName or Start/Add/End and read back through the getters. The name's
 * StringOffset must come from builder.CreateString before StartObject, because a string cannot be
 * written while a table is open.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0351, sent by AG_TcpManager.SendChangeChildName.
public struct ChangeChildName : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChangeChildName GetRootAsChangeChildName(ByteBuffer _bb) { return GetRootAsChangeChildName(_bb, new ChangeChildName()); }
  public static ChangeChildName GetRootAsChangeChildName(ByteBuffer _bb, ChangeChildName obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChangeChildName __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong ChildID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// __string decodes the referenced UTF-8 bytes into a new string on each call. An absent field
  /// yields null, not an empty string.
  /// </summary>
  public string ChildName { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  public static Offset<ChangeChildName> CreateChangeChildName(FlatBufferBuilder builder,
      ulong ChildID = 0,
      StringOffset ChildNameOffset = default(StringOffset)) {
    builder.StartObject(2);
    // The 8-byte ChildID goes in ahead of the 4-byte string offset to keep padding small. Swapping
    // the calls would still fill the same slots.
    ChangeChildName.AddChildID(builder, ChildID);
    ChangeChildName.AddChildName(builder, ChildNameOffset);
    return ChangeChildName.EndChangeChildName(builder);
  }

  public static void StartChangeChildName(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddChildID(FlatBufferBuilder builder, ulong ChildID) { builder.AddUlong(0, ChildID, 0); }
  public static void AddChildName(FlatBufferBuilder builder, StringOffset ChildNameOffset) { builder.AddOffset(1, ChildNameOffset.Value, 0); }
  public static Offset<ChangeChildName> EndChangeChildName(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChangeChildName>(o);
  }
};

}
