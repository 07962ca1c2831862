/*
 * Carries the sign-in bonus result: a return code, a day count and a list of ItemInfo tables. The
 * item vector must be built first, either with CreateItemVector from ready offsets or with
 * StartItemVector and manual AddOffset calls. Only then is the reply table opened and the vector
 * offset stored in slot 2. Readers index the list with Item(j) for j below ItemLength.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Reply 0x1A31 to SigninBonus.
public struct SigninBonusReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static SigninBonusReply GetRootAsSigninBonusReply(ByteBuffer _bb) { return GetRootAsSigninBonusReply(_bb, new SigninBonusReply()); }
  public static SigninBonusReply GetRootAsSigninBonusReply(ByteBuffer _bb, SigninBonusReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public SigninBonusReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ushort Days { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// __vector gives the address of element 0, and each element is a 4-byte relative offset. Element
  /// j therefore sits at j*4, and __indirect follows it to the ItemInfo table. j must lie in
  /// 0..ItemLength-1, and a missing vector yields null.
  /// </summary>
  public ItemInfo? Item(int j) { int o = __p.__offset(8); return o != 0 ? (ItemInfo?)(new ItemInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// Returns 0 when the vector is absent, so a loop bounded by ItemLength never calls Item on a
  /// missing list.
  /// </summary>
  public int ItemLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }

  public static Offset<SigninBonusReply> CreateSigninBonusReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ushort Days = 0,
      VectorOffset ItemOffset = default(VectorOffset)) {
    builder.StartObject(3);
    // The vector offset and RetCode are 4 bytes and Days is 2, so Days is added last to avoid
    // padding.
    SigninBonusReply.AddItem(builder, ItemOffset);
    SigninBonusReply.AddRetCode(builder, RetCode);
    SigninBonusReply.AddDays(builder, Days);
    return SigninBonusReply.EndSigninBonusReply(builder);
  }

  public static void StartSigninBonusReply(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddDays(FlatBufferBuilder builder, ushort Days) { builder.AddUshort(1, Days, 0); }
  public static void AddItem(FlatBufferBuilder builder, VectorOffset ItemOffset) { builder.AddOffset(2, ItemOffset.Value, 0); }
  /// <summary>
  /// The builder writes back to front, so offsets are pushed from the last element down, which
  /// makes data[0] element 0. StartVector(4, n, 4) reserves n 4-byte slots aligned to 4. An empty
  /// array gives a valid zero-length vector.
  /// </summary>
  public static VectorOffset CreateItemVector(FlatBufferBuilder builder, Offset<ItemInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<SigninBonusReply> EndSigninBonusReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<SigninBonusReply>(o);
  }
};

}
