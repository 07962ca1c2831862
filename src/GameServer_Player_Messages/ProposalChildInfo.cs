namespace GameServer_Player_Messages
{

using System;
using FlatBuffers;

public struct ProposalChildInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ProposalChildInfo GetRootAsProposalChildInfo(ByteBuffer _bb) { return GetRootAsProposalChildInfo(_bb, new ProposalChildInfo()); }
  public static ProposalChildInfo GetRootAsProposalChildInfo(ByteBuffer _bb, ProposalChildInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ProposalChildInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ChildInfo? Child { get { int o = __p.__offset(4); return o != 0 ? (ChildInfo?)(new ChildInfo()).__assign(__p.__indirect(o + __p.bb_pos), __p.bb) : null; } }
  public uint FatherID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public string FatherName { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
  public Span<byte> GetFatherNameBytes() { return __p.__vector_as_span(8); }
#else
  public ArraySegment<byte>? GetFatherNameBytes() { return __p.__vector_as_arraysegment(8); }
#endif
  public byte[] GetFatherNameArray() { return __p.__vector_as_array<byte>(8); }
  public ulong ValidTime { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<ProposalChildInfo> CreateProposalChildInfo(FlatBufferBuilder builder,
      Offset<ChildInfo> ChildOffset = default(Offset<ChildInfo>),
      uint FatherID = 0,
      StringOffset FatherNameOffset = default(StringOffset),
      ulong ValidTime = 0) {
    builder.StartObject(4);
    ProposalChildInfo.AddValidTime(builder, ValidTime);
    ProposalChildInfo.AddFatherName(builder, FatherNameOffset);
    ProposalChildInfo.AddFatherID(builder, FatherID);
    ProposalChildInfo.AddChild(builder, ChildOffset);
    return ProposalChildInfo.EndProposalChildInfo(builder);
  }

  public static void StartProposalChildInfo(FlatBufferBuilder builder) { builder.StartObject(4); }
  public static void AddChild(FlatBufferBuilder builder, Offset<ChildInfo> ChildOffset) { builder.AddOffset(0, ChildOffset.Value, 0); }
  public static void AddFatherID(FlatBufferBuilder builder, uint FatherID) { builder.AddUint(1, FatherID, 0); }
  public static void AddFatherName(FlatBufferBuilder builder, StringOffset FatherNameOffset) { builder.AddOffset(2, FatherNameOffset.Value, 0); }
  public static void AddValidTime(FlatBufferBuilder builder, ulong ValidTime) { builder.AddUlong(3, ValidTime, 0); }
  public static Offset<ProposalChildInfo> EndProposalChildInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ProposalChildInfo>(o);
  }
}


}
