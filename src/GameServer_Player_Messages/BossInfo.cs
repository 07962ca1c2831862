/*
 * Reads and writes a table of boss data: three ulong counters, a uint BossID and two uint vectors.
 * Readers get scalars directly, and reach vector elements by index together with their Length
 * properties. Writers must first build each vector, either with Create*Vector or with Start*Vector
 * followed by reversed AddUint calls and builder.EndVector. Only then may they open the table and
 * pass the resulting VectorOffsets in, because the builder does not allow a vector to be built
 * while a table is open.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Table read from AttackBossReply.Boss, AttackGuildBossReply.Boss....
public struct BossInfo : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BossInfo GetRootAsBossInfo(ByteBuffer _bb) { return GetRootAsBossInfo(_bb, new BossInfo()); }
  public static BossInfo GetRootAsBossInfo(ByteBuffer _bb, BossInfo obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public BossInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ulong AvailableTime { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public uint BossID { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong HPLeft { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  public ulong HP { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }
  /// <summary>
  /// The vector offset is found at vtable slot 12, which is 4 + 2 × field index 4. Element j is
  /// read at the vector start + j × 4, so j must be kept between 0 and AvailableHerosLength − 1.
  /// When the field is absent, the getter returns 0 and the Length is 0.
  /// </summary>
  public uint AvailableHeros(int j) { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int AvailableHerosLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }
  public uint Unrecoverable(int j) { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int UnrecoverableLength { get { int o = __p.__offset(14); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<BossInfo> CreateBossInfo(FlatBufferBuilder builder,
      ulong AvailableTime = 0,
      uint BossID = 0,
      ulong HPLeft = 0,
      ulong HP = 0,
      VectorOffset AvailableHerosOffset = default(VectorOffset),
      VectorOffset UnrecoverableOffset = default(VectorOffset)) {
    // The fields are added from largest to smallest: the three ulongs, then the two 4-byte offsets
    // and the uint. This keeps padding low; readers find each field through the vtable, so the
    // order does not change what they read back.
    builder.StartObject(6);
    BossInfo.AddHP(builder, HP);
    BossInfo.AddHPLeft(builder, HPLeft);
    BossInfo.AddAvailableTime(builder, AvailableTime);
    BossInfo.AddUnrecoverable(builder, UnrecoverableOffset);
    BossInfo.AddAvailableHeros(builder, AvailableHerosOffset);
    BossInfo.AddBossID(builder, BossID);
    return BossInfo.EndBossInfo(builder);
  }

  public static void StartBossInfo(FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void AddAvailableTime(FlatBufferBuilder builder, ulong AvailableTime) { builder.AddUlong(0, AvailableTime, 0); }
  public static void AddBossID(FlatBufferBuilder builder, uint BossID) { builder.AddUint(1, BossID, 0); }
  public static void AddHPLeft(FlatBufferBuilder builder, ulong HPLeft) { builder.AddUlong(2, HPLeft, 0); }
  public static void AddHP(FlatBufferBuilder builder, ulong HP) { builder.AddUlong(3, HP, 0); }
  public static void AddAvailableHeros(FlatBufferBuilder builder, VectorOffset AvailableHerosOffset) { builder.AddOffset(4, AvailableHerosOffset.Value, 0); }
  /// <summary>
  /// The builder writes back to front, so the loop adds the last element first. For data {7, 9}, 9
  /// is added and then 7, which leaves 7 at index 0. The vector takes 8 bytes of elements plus a
  /// 4-byte length prefix.
  /// </summary>
  public static VectorOffset CreateAvailableHerosVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  /// <summary>
  /// This only reserves space for the vector. The caller must then add numElems uints in reverse
  /// order and call builder.EndVector, and pass the result to AddAvailableHeros before EndBossInfo.
  /// </summary>
  public static void StartAvailableHerosVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddUnrecoverable(FlatBufferBuilder builder, VectorOffset UnrecoverableOffset) { builder.AddOffset(5, UnrecoverableOffset.Value, 0); }
  public static VectorOffset CreateUnrecoverableVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  public static void StartUnrecoverableVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<BossInfo> EndBossInfo(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<BossInfo>(o);
  }
};

}
