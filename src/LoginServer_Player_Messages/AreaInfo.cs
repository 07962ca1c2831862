/*
 * Maps the area record of a FlatBuffers buffer: the struct keeps only the buffer and the table's
 * position, and each property looks its field up through the table's vtable on every read. To
 * write one, build the name string first, then call CreateAreaInfo or the Start, Add and End
 * methods in that order, since a string cannot be made while a table is open.
 */
namespace LoginServer_Player_Messages
{

using FlatBuffers;

/// Table read from GetAreasReply.Areas.
public struct AreaInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AreaInfo GetRootAsAreaInfo(ByteBuffer _bb) { return GetRootAsAreaInfo(_bb, new AreaInfo()); }
  public static AreaInfo GetRootAsAreaInfo(ByteBuffer _bb, AreaInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AreaInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A zero vtable offset means the field was left out, so AreaID then reads as 0.
  /// </summary>
  public uint AreaID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string AreaName { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  public static Offset<AreaInfo> CreateAreaInfo(FlatBufferBuilder builder,
      uint AreaID = 0,
      StringOffset AreaNameOffset = default(StringOffset)) {
    builder.StartObject(2);
    AreaInfo.AddAreaName(builder, AreaNameOffset);
    AreaInfo.AddAreaID(builder, AreaID);
    return AreaInfo.EndAreaInfo(builder);
  }

  public static void StartAreaInfo(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddAreaID(FlatBufferBuilder builder, uint AreaID) { builder.AddUint(0, AreaID, 0); }
  public static void AddAreaName(FlatBufferBuilder builder, StringOffset AreaNameOffset) { builder.AddOffset(1, AreaNameOffset.Value, 0); }
  public static Offset<AreaInfo> EndAreaInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<AreaInfo>(o);
  }
};

}
