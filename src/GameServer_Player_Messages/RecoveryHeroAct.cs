/*
 * Holds a request naming a type, a hero ID and a boss ID as a three-field FlatBuffers table.
 * GetRootAsRecoveryHeroAct views one in a buffer, and CreateRecoveryHeroAct, or Start, the three
 * Add calls and End, builds one.
 */
namespace GameServer_Player_Messages
{

using System;
using FlatBuffers;

public struct RecoveryHeroAct : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static RecoveryHeroAct GetRootAsRecoveryHeroAct(ByteBuffer _bb) { return GetRootAsRecoveryHeroAct(_bb, new RecoveryHeroAct()); }
  /// <summary>
  /// Reads from the buffer's current Position, not from index 0, so the Position must sit at the
  /// start of the message.
  /// </summary>
  public static RecoveryHeroAct GetRootAsRecoveryHeroAct(ByteBuffer _bb, RecoveryHeroAct obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public RecoveryHeroAct __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Type { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  public uint HeroID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public uint BossID { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<RecoveryHeroAct> CreateRecoveryHeroAct(FlatBufferBuilder builder,
      ushort Type = 0,
      uint HeroID = 0,
      uint BossID = 0) {
    builder.StartObject(3);
    // Adds the two 4-byte IDs before the 2-byte Type, widest first, so the builder packs the
    // fields with less padding. Each value equal to 0 is skipped and reads back as 0.
    RecoveryHeroAct.AddBossID(builder, BossID);
    RecoveryHeroAct.AddHeroID(builder, HeroID);
    RecoveryHeroAct.AddType(builder, Type);
    return RecoveryHeroAct.EndRecoveryHeroAct(builder);
  }

  public static void StartRecoveryHeroAct(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(0, Type, 0); }
  public static void AddHeroID(FlatBufferBuilder builder, uint HeroID) { builder.AddUint(1, HeroID, 0); }
  public static void AddBossID(FlatBufferBuilder builder, uint BossID) { builder.AddUint(2, BossID, 0); }
  public static Offset<RecoveryHeroAct> EndRecoveryHeroAct(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<RecoveryHeroAct>(o);
  }
};


} // namespace GameServer_Player_Messages
