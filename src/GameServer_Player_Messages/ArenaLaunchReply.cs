/*
 * Reads and builds the arena launch reply in slots 0 to 5. It holds a return code, three ushort
 * scalars, a vector of offsets to ArenaOpponentHeroInfo tables, and a vector of inline ushorts.
 * Both vectors, and the hero tables they point to, must be built before the reply's StartObject.
 * Accessors return 0, null or length 0 when a field is absent.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1803 to ArenaLaunch.
public struct ArenaLaunchReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ArenaLaunchReply GetRootAsArenaLaunchReply(ByteBuffer _bb) { return GetRootAsArenaLaunchReply(_bb, new ArenaLaunchReply()); }
  public static ArenaLaunchReply GetRootAsArenaLaunchReply(ByteBuffer _bb, ArenaLaunchReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public ArenaLaunchReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort ChoiceAddtion { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Heros elements are 4-byte relative offsets at vector start + j*4, followed with __indirect.
  /// Keep j below HerosLength.
  /// </summary>
  public ArenaOpponentHeroInfo? Heros(int j) { int o = __p.__offset(8); return o != 0 ? (ArenaOpponentHeroInfo?)(new ArenaOpponentHeroInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int HerosLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ushort HerosLeft { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Addtion elements are ushorts stored inline, 2 bytes apart, so element 3 is at vector start +
  /// 6. An absent vector gives 0 for every j.
  /// </summary>
  public ushort Addtion(int j) { int o = __p.__offset(12); return o != 0 ? __p.bb.GetUshort(__p.__vector(o) + j * 2) : (ushort)0; }
  public int AddtionLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ushort Bonus { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<ArenaLaunchReply> CreateArenaLaunchReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort ChoiceAddtion = 0,
      VectorOffset HerosOffset = default(VectorOffset),
      ushort HerosLeft = 0,
      VectorOffset AddtionOffset = default(VectorOffset),
      ushort Bonus = 0) {
    // The vector offsets and the uint come first, then the ushorts, to cut padding. A default
    // VectorOffset leaves that vector out of the table.
    builder.StartObject(6);
    ArenaLaunchReply.AddAddtion(builder, AddtionOffset);
    ArenaLaunchReply.AddHeros(builder, HerosOffset);
    ArenaLaunchReply.AddRetCode(builder, RetCode);
    ArenaLaunchReply.AddBonus(builder, Bonus);
    ArenaLaunchReply.AddHerosLeft(builder, HerosLeft);
    ArenaLaunchReply.AddChoiceAddtion(builder, ChoiceAddtion);
    return ArenaLaunchReply.EndArenaLaunchReply(builder);
  }

  public static void StartArenaLaunchReply(FlatBufferBuilder builder) { builder.StartObject(6); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddChoiceAddtion(FlatBufferBuilder builder, ushort ChoiceAddtion) { builder.AddUshort(1, ChoiceAddtion, 0); }
  public static void AddHeros(FlatBufferBuilder builder, VectorOffset HerosOffset) { builder.AddOffset(2, HerosOffset.Value, 0); }
  /// <summary>
  /// Adds offsets from the last one back, so the vector reads in array order.
  /// </summary>
  public static VectorOffset CreateHerosVector(FlatBufferBuilder builder, Offset<ArenaOpponentHeroInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartHerosVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddHerosLeft(FlatBufferBuilder builder, ushort HerosLeft) { builder.AddUshort(3, HerosLeft, 0); }
  public static void AddAddtion(FlatBufferBuilder builder, VectorOffset AddtionOffset) { builder.AddOffset(4, AddtionOffset.Value, 0); }
  /// <summary>
  /// Element size and alignment are 2 here, not 4. For example, {5,7} is added as 7 then 5, and
  /// Addtion(0) returns 5.
  /// </summary>
  public static VectorOffset CreateAddtionVector(FlatBufferBuilder builder, ushort[] data) { builder.StartVector(2, data.Length, 2); for (int i = data.Length - 1; i >= 0; i--) builder.AddUshort(data[i]); return builder.EndVector(); }
  /// <summary>
  /// After this, add numElems ushorts from last to first, then call builder.EndVector.
  /// </summary>
  public static void StartAddtionVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(2, numElems, 2); }
  public static void AddBonus(FlatBufferBuilder builder, ushort Bonus) { builder.AddUshort(5, Bonus, 0); }
  public static Offset<ArenaLaunchReply> EndArenaLaunchReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<ArenaLaunchReply>(o);
  }
};

}
