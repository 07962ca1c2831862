/*
 * Holds the server's answer to a child rename: RetCode, ChildID, a 64-bit Diamond value and a
 * ChildName string. Reading goes through GetRoot and then the getters, each of which looks up its
 * slot in the table's vtable. Building takes a StringOffset for the name that was made beforehand.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1351 to ChangeChildName.
public struct ChangeChildNameReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChangeChildNameReply GetRootAsChangeChildNameReply(ByteBuffer _bb) { return GetRootAsChangeChildNameReply(_bb, new ChangeChildNameReply()); }
  public static ChangeChildNameReply GetRootAsChangeChildNameReply(ByteBuffer _bb, ChangeChildNameReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChangeChildNameReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong ChildID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong Diamond { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// Vtable offset 10 is slot 3. Offsets start at 4 and step by 2 per field, so slots 0 to 3 map to
  /// 4, 6, 8 and 10.
  /// </summary>
  public string ChildName { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  public static Offset<ChangeChildNameReply> CreateChangeChildNameReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong ChildID = 0,
      ulong Diamond = 0,
      StringOffset ChildNameOffset = default(StringOffset)) {
    builder.StartObject(4);
    // The two 8-byte fields are added before the 4-byte ones so the builder inserts less padding.
    // The slot numbers in the Add methods, not this order, decide what each getter sees.
    ChangeChildNameReply.AddDiamond(builder, Diamond);
    ChangeChildNameReply.AddChildID(builder, ChildID);
    ChangeChildNameReply.AddChildName(builder, ChildNameOffset);
    ChangeChildNameReply.AddRetCode(builder, RetCode);
    return ChangeChildNameReply.EndChangeChildNameReply(builder);
  }

  public static void StartChangeChildNameReply(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddChildID(FlatBufferBuilder builder, ulong ChildID) { builder.AddUlong(1, ChildID, 0); }
  /// <summary>
  /// Diamond uses AddUlong with default 0, so a zero value is left out of the table and still reads
  /// back as 0.
  /// </summary>
  public static void AddDiamond(FlatBufferBuilder builder, ulong Diamond) { builder.AddUlong(2, Diamond, 0); }
  public static void AddChildName(FlatBufferBuilder builder, StringOffset ChildNameOffset) { builder.AddOffset(3, ChildNameOffset.Value, 0); }
  public static Offset<ChangeChildNameReply> EndChangeChildNameReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChangeChildNameReply>(o);
  }
};

}
