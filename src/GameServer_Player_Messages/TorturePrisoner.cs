/*
 * Encodes the prisoner request as a one-field FlatBuffers table whose ushort Type sits in slot 0,
 * read with GetRootAsTorturePrisoner and written with CreateTorturePrisoner or Start, AddType and
 * End on one builder.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0422, sent by AG_TcpManager.SendTorturePrisoner.
public struct TorturePrisoner : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static TorturePrisoner GetRootAsTorturePrisoner(ByteBuffer _bb) { return GetRootAsTorturePrisoner(_bb, new TorturePrisoner()); }
  public static TorturePrisoner GetRootAsTorturePrisoner(ByteBuffer _bb, TorturePrisoner obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public TorturePrisoner __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort Type { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }

  public static Offset<TorturePrisoner> CreateTorturePrisoner(FlatBufferBuilder builder,
      ushort Type = 0) {
    builder.StartObject(1);
    // AddType passes 0 as the default, so a Type of 0 is left out of the buffer and the Type
    // getter reproduces it from its absent-slot fallback.
    TorturePrisoner.AddType(builder, Type);
    return TorturePrisoner.EndTorturePrisoner(builder);
  }

  public static void StartTorturePrisoner(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddType(FlatBufferBuilder builder, ushort Type) { builder.AddUshort(0, Type, 0); }
  public static Offset<TorturePrisoner> EndTorturePrisoner(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<TorturePrisoner>(o);
  }
};

}
