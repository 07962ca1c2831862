/*
 * Reads and writes a request table with a ushort EventID and a vector of uint hero values. The
 * writer builds the vector first, using CreateHerosVector or StartHerosVector with reversed
 * AddUint calls and builder.EndVector. It then opens the table and passes the VectorOffset to
 * CreateCabinetSendHero or AddHeros. The receiver reads EventID and walks Heros(j) for j below
 * HerosLength.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0BA2, sent by AG_TcpManager.SendCabinetSendHero.
public struct CabinetSendHero : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static CabinetSendHero GetRootAsCabinetSendHero(ByteBuffer _bb) { return GetRootAsCabinetSendHero(_bb, new CabinetSendHero()); }
  public static CabinetSendHero GetRootAsCabinetSendHero(ByteBuffer _bb, CabinetSendHero obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public CabinetSendHero __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort EventID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// The vector sits at slot 6, which is field index 1. Element j is read at the vector start + j ×
  /// 4, and an absent vector returns 0 here and 0 for HerosLength.
  /// </summary>
  public uint Heros(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUint(__p.__vector(o) + j * 4) : (uint)0; }
  public int HerosLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<CabinetSendHero> CreateCabinetSendHero(FlatBufferBuilder builder,
      ushort EventID = 0,
      VectorOffset HerosOffset = default(VectorOffset)) {
    // The 4-byte vector offset is added before the 2-byte EventID. This ordering keeps padding low
    // and does not change what is read.
    builder.StartObject(2);
    CabinetSendHero.AddHeros(builder, HerosOffset);
    CabinetSendHero.AddEventID(builder, EventID);
    return CabinetSendHero.EndCabinetSendHero(builder);
  }

  public static void StartCabinetSendHero(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddEventID(FlatBufferBuilder builder, ushort EventID) { builder.AddUshort(0, EventID, 0); }
  public static void AddHeros(FlatBufferBuilder builder, VectorOffset HerosOffset) { builder.AddOffset(1, HerosOffset.Value, 0); }
  /// <summary>
  /// An empty array still produces a vector with a length of 0. Its offset is nonzero, so the field
  /// is written and HerosLength reads 0.
  /// </summary>
  public static VectorOffset CreateHerosVector(FlatBufferBuilder builder, uint[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddUint(data[i]); return builder.EndVector(); }
  /// <summary>
  /// After this call the caller must add exactly numElems uints, last element first, then call
  /// builder.EndVector before StartCabinetSendHero.
  /// </summary>
  public static void StartHerosVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<CabinetSendHero> EndCabinetSendHero(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<CabinetSendHero>(o);
  }
};

}
