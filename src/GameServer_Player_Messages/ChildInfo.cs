/*
 * Maps eight fields of a FlatBuffers table describing a child: a ulong ID, a uint GirlID, a string
 * name, a ushort Sex and four uint values. Each property reads its vtable slot, at vtable offset 4
 * + 2 × slot index, and returns 0 or null when the field is absent. CreateChildInfo needs the name
 * string already built in the same builder, since no string can be created while the table is
 * open.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from BabyChildInfo.Child.
public struct ChildInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ChildInfo GetRootAsChildInfo(ByteBuffer _bb) { return GetRootAsChildInfo(_bb, new ChildInfo()); }
  public static ChildInfo GetRootAsChildInfo(ByteBuffer _bb, ChildInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  /// <summary>
  /// __init only records the buffer and the table start. No field is read or checked until a
  /// property is accessed, so a wrong position shows up only in later reads.
  /// </summary>
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ChildInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong ChildID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint GirlID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  /// <summary>
  /// Each access decodes a new string from the buffer, so code that reads Name repeatedly can keep
  /// the result instead.
  /// </summary>
  public string Name { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ushort Sex { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint Attack { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint Intelligence { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint Policy { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint Charm { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<ChildInfo> CreateChildInfo(FlatBufferBuilder builder,
      ulong ChildID = 0,
      uint GirlID = 0,
      StringOffset NameOffset = default(StringOffset),
      ushort Sex = 0,
      uint Attack = 0,
      uint Intelligence = 0,
      uint Policy = 0,
      uint Charm = 0) {
    // Fields are added largest first (the ulong, then the uint fields and the name offset, then
    // the ushort) so the builder inserts less alignment padding. The slot numbers, not this order,
    // decide where readers find each value.
    builder.StartObject(8);
    ChildInfo.AddChildID(builder, ChildID);
    ChildInfo.AddCharm(builder, Charm);
    ChildInfo.AddPolicy(builder, Policy);
    ChildInfo.AddIntelligence(builder, Intelligence);
    ChildInfo.AddAttack(builder, Attack);
    ChildInfo.AddName(builder, NameOffset);
    ChildInfo.AddGirlID(builder, GirlID);
    ChildInfo.AddSex(builder, Sex);
    return ChildInfo.EndChildInfo(builder);
  }

  public static void StartChildInfo(FlatBufferBuilder builder) { builder.StartObject(8); }
  public static void AddChildID(FlatBufferBuilder builder, ulong ChildID) { builder.AddUlong(0, ChildID, 0); }
  public static void AddGirlID(FlatBufferBuilder builder, uint GirlID) { builder.AddUint(1, GirlID, 0); }
  public static void AddName(FlatBufferBuilder builder, StringOffset NameOffset) { builder.AddOffset(2, NameOffset.Value, 0); }
  public static void AddSex(FlatBufferBuilder builder, ushort Sex) { builder.AddUshort(3, Sex, 0); }
  public static void AddAttack(FlatBufferBuilder builder, uint Attack) { builder.AddUint(4, Attack, 0); }
  public static void AddIntelligence(FlatBufferBuilder builder, uint Intelligence) { builder.AddUint(5, Intelligence, 0); }
  public static void AddPolicy(FlatBufferBuilder builder, uint Policy) { builder.AddUint(6, Policy, 0); }
  public static void AddCharm(FlatBufferBuilder builder, uint Charm) { builder.AddUint(7, Charm, 0); }
  public static Offset<ChildInfo> EndChildInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ChildInfo>(o);
  }
};

}
