/*
 * Carries a single unsigned 16-bit Type as a one-field FlatBuffers table. It is read via
 * GetRootAsApproachesGirl and written via CreateApproachesGirl or via StartApproachesGirl, AddType
 * and EndApproachesGirl in that order.
 */
namespace GameServer_Player_Messages
{

using System;
using FlatBuffers;

public struct ApproachesGirl : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ApproachesGirl GetRootAsApproachesGirl(ByteBuffer _bb) { return GetRootAsApproachesGirl(_bb, new ApproachesGirl()); }
  public static ApproachesGirl GetRootAsApproachesGirl(ByteBuffer _bb, ApproachesGirl obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ApproachesGirl __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable offset 4 is slot 0; an absent or unwritten field reads as 0.
  /// </summary>
  public ushort Type { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ApproachesGirl> CreateApproachesGirl(FlatBufferBuilder builder,
      ushort Type = 0) {
    builder.StartObject(1);
    AddType(builder, Type);
    return EndApproachesGirl(builder);
  }

  public static void StartApproachesGirl(FlatBufferBuilder builder) { builder.StartObject(1); }
  /// <summary>
  /// Because the default passed is 0, a Type of 0 is not stored and reads back through the getter's
  /// zero fallback.
  /// </summary>
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(0, Type, 0); }
  public static Offset<ApproachesGirl> EndApproachesGirl(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ApproachesGirl>(o);
  }
};
}
