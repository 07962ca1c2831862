/*
 * Holds a reply with a return code and a wealth amount as a two-field FlatBuffers table. Reading
 * goes through GetRootAsAppointPresidentReply and the two properties; writing goes through
 * CreateAppointPresidentReply or through StartAppointPresidentReply, the Add methods and
 * EndAppointPresidentReply.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct AppointPresidentReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AppointPresidentReply GetRootAsAppointPresidentReply(ByteBuffer _bb) { return GetRootAsAppointPresidentReply(_bb, new AppointPresidentReply()); }
  public static AppointPresidentReply GetRootAsAppointPresidentReply(ByteBuffer _bb, AppointPresidentReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public AppointPresidentReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }
  public ulong Wealth { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetUlong(o + __p.bb_pos) : (ulong)0; } }

  public static Offset<AppointPresidentReply> CreateAppointPresidentReply(FlatBufferBuilder builder,
      uint RetCode = 0,
      ulong Wealth = 0) {
    builder.StartObject(2);
    // The 8-byte Wealth is added before the 4-byte RetCode to keep alignment padding small.
    // Readers find each field by its slot, so this order does not change what they see.
    AddWealth(builder, Wealth);
    AddRetCode(builder, RetCode);
    return EndAppointPresidentReply(builder);
  }

  public static void StartAppointPresidentReply(FlatBufferBuilder builder) { builder.StartObject(2); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static void AddWealth(FlatBufferBuilder builder, ulong Wealth) { builder.AddUlong(1, Wealth, 0); }
  public static Offset<AppointPresidentReply> EndAppointPresidentReply(FlatBufferBuilder builder) {
    // EndObject writes the vtable and returns the table's position, which the caller uses as a
    // field offset or to finish the buffer.
    int o = builder.EndObject();
    return new Offset<AppointPresidentReply>(o);
  }
};
}
