/*
 * Reads and writes a FlatBuffers table holding one vector of HeroInfo tables in slot 0. Readers
 * start at GetRootAsGetPlayerAllHeroReply, then walk the elements in place with HerosLength and
 * Heros(j). Writers must finish the HeroInfo tables and the vector before starting this object,
 * because the builder rejects nested objects.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1302 to GetPlayerAllHero.
public struct GetPlayerAllHeroReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GetPlayerAllHeroReply GetRootAsGetPlayerAllHeroReply(ByteBuffer _bb) { return GetRootAsGetPlayerAllHeroReply(_bb, new GetPlayerAllHeroReply()); }
  /// <summary>
  /// The int at Position is the root offset relative to Position, so Position 0 with a stored 12
  /// puts the table at byte 12.
  /// </summary>
  public static GetPlayerAllHeroReply GetRootAsGetPlayerAllHeroReply(ByteBuffer _bb, GetPlayerAllHeroReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public GetPlayerAllHeroReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Element j is a 4-byte offset at vector start + j*4, which is followed to its HeroInfo table; j
  /// is not checked here, so keep it below HerosLength.
  /// </summary>
  public HeroInfo? Heros(int j) { int o = __p.__offset(4); return o != 0 ? (HeroInfo?)(new HeroInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int HerosLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<GetPlayerAllHeroReply> CreateGetPlayerAllHeroReply(FlatBufferBuilder builder,
      VectorOffset HerosOffset = default(VectorOffset)) {
    builder.StartObject(1);
    GetPlayerAllHeroReply.AddHeros(builder, HerosOffset);
    return GetPlayerAllHeroReply.EndGetPlayerAllHeroReply(builder);
  }

  public static void StartGetPlayerAllHeroReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddHeros(FlatBufferBuilder builder, VectorOffset HerosOffset) { builder.AddOffset(0, HerosOffset.Value, 0); }
  public static VectorOffset CreateHerosVector(FlatBufferBuilder builder, Offset<HeroInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartHerosVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GetPlayerAllHeroReply> EndGetPlayerAllHeroReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<GetPlayerAllHeroReply>(o);
  }
};

}
