/*
 * Reads and writes a FlatBuffers table holding one uint ParcelID for a parcel purchase request.
 * CreatePurchaseParcel, or StartPurchaseParcel, AddParcelID and EndPurchaseParcel in that order,
 * produce its offset.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct PurchaseParcel : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static PurchaseParcel GetRootAsPurchaseParcel(ByteBuffer _bb) { return GetRootAsPurchaseParcel(_bb, new PurchaseParcel()); }
  public static PurchaseParcel GetRootAsPurchaseParcel(ByteBuffer _bb, PurchaseParcel obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public PurchaseParcel __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A ParcelID of 0 is never stored, because AddUint skips values equal to the default. A reader
  /// therefore gets 0 from the absent field.
  /// </summary>
  public uint ParcelID { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<PurchaseParcel> CreatePurchaseParcel(FlatBufferBuilder builder,
      uint ParcelID = 0) {
    builder.StartObject(1);
    PurchaseParcel.AddParcelID(builder, ParcelID);
    return PurchaseParcel.EndPurchaseParcel(builder);
  }

  public static void StartPurchaseParcel(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddParcelID(FlatBufferBuilder builder, uint ParcelID) { builder.AddUint(0, ParcelID, 0); }
  public static Offset<PurchaseParcel> EndPurchaseParcel(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<PurchaseParcel>(o);
  }
}


}
