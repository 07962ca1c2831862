namespace GameServer_Player_Messages
{

using System;
using FlatBuffers;

public struct AdultChildInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AdultChildInfo GetRootAsAdultChildInfo(ByteBuffer _bb) { return GetRootAsAdultChildInfo(_bb, new AdultChildInfo()); }
  public static AdultChildInfo GetRootAsAdultChildInfo(ByteBuffer _bb, AdultChildInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AdultChildInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ChildInfo? Child { get { int o = __p.__offset(4); return o != 0 ? (ChildInfo?)(new ChildInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public ushort Status { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public ChildInfo? Spouse { get { int o = __p.__offset(8); return o != 0 ? (ChildInfo?)(new ChildInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public uint FatherInLawID { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string FatherInLawName { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ArraySegment<byte>? GetFatherInLawNameBytes() { return __p.__vector_as_arraysegment(12); }
#if ENABLE_SPAN_T
  public Span<byte> GetFatherInLawNameArray() { return __p.__vector_as_span<byte>(12); }
#else
  public byte[] GetFatherInLawNameArray() { return __p.__vector_as_array<byte>(12); }
#endif
  public ulong ProposalTime { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong WeddedTime { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<AdultChildInfo> CreateAdultChildInfo(FlatBufferBuilder builder,
      Offset<ChildInfo> ChildOffset = default(Offset<ChildInfo>),
      ushort Status = 0,
      Offset<ChildInfo> SpouseOffset = default(Offset<ChildInfo>),
      uint FatherInLawID = 0,
      StringOffset FatherInLawNameOffset = default(StringOffset),
      ulong ProposalTime = 0,
      ulong WeddedTime = 0) {
    builder.StartObject(7);
    AddWeddedTime(builder, WeddedTime);
    AddProposalTime(builder, ProposalTime);
    AddFatherInLawName(builder, FatherInLawNameOffset);
    AddFatherInLawID(builder, FatherInLawID);
    AddSpouse(builder, SpouseOffset);
    AddChild(builder, ChildOffset);
    AddStatus(builder, Status);
    return EndAdultChildInfo(builder);
  }

  public static void StartAdultChildInfo(FlatBufferBuilder builder) { builder.StartObject(7); }
  public static void AddChild(FlatBufferBuilder builder, Offset<ChildInfo> ChildOffset) { builder.AddOffset(0, ChildOffset.Value, 0); }
  public static void AddStatus(FlatBufferBuilder builder, ushort Status) { builder.AddUshort(1, Status, 0); }
  public static void AddSpouse(FlatBufferBuilder builder, Offset<ChildInfo> SpouseOffset) { builder.AddOffset(2, SpouseOffset.Value, 0); }
  public static void AddFatherInLawID(FlatBufferBuilder builder, uint FatherInLawID) { builder.AddUint(3, FatherInLawID, 0); }
  public static void AddFatherInLawName(FlatBufferBuilder builder, StringOffset FatherInLawNameOffset) { builder.AddOffset(4, FatherInLawNameOffset.Value, 0); }
  public static void AddProposalTime(FlatBufferBuilder builder, ulong ProposalTime) { builder.AddUlong(5, ProposalTime, 0); }
  public static void AddWeddedTime(FlatBufferBuilder builder, ulong WeddedTime) { builder.AddUlong(6, WeddedTime, 0); }
  public static Offset<AdultChildInfo> EndAdultChildInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<AdultChildInfo>(o);
  }
};
}
