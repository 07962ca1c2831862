/*
 * Reads and writes a one-field FlatBuffers table that holds a uint reply code. A reader calls
 * GetRootAsUpdatePlayerDeviceReply on a received buffer and then reads RetCode. A writer calls
 * CreateUpdatePlayerDeviceReply, or calls Start, AddRetCode and End in that order on one builder,
 * then finishes the buffer with the returned offset.
 */
namespace GameServer_Player_Messages
{
using FlatBuffers;

public struct UpdatePlayerDeviceReply : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static UpdatePlayerDeviceReply GetRootAsUpdatePlayerDeviceReply(ByteBuffer _bb) { return GetRootAsUpdatePlayerDeviceReply(_bb, new UpdatePlayerDeviceReply()); }
  /// <summary>
  /// The four bytes at Position hold an offset relative to Position, and adding Position gives the
  /// table start. For example, a stored 12 with Position 0 puts the table at byte 12.
  /// </summary>
  public static UpdatePlayerDeviceReply GetRootAsUpdatePlayerDeviceReply(ByteBuffer _bb, UpdatePlayerDeviceReply obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public UpdatePlayerDeviceReply __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable offset 4 is field slot 0. When the slot is absent, the getter returns 0. AddRetCode
  /// leaves it absent for a value of 0 unless the builder forces defaults.
  /// </summary>
  public uint RetCode { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUint(o + __p.bb_pos) : (uint)0; } }

  public static Offset<UpdatePlayerDeviceReply> CreateUpdatePlayerDeviceReply(FlatBufferBuilder builder,
      uint RetCode = 0) {
    builder.StartObject(1);
    UpdatePlayerDeviceReply.AddRetCode(builder, RetCode);
    return UpdatePlayerDeviceReply.EndUpdatePlayerDeviceReply(builder);
  }

  public static void StartUpdatePlayerDeviceReply(FlatBufferBuilder builder) { builder.StartObject(1); }
  public static void AddRetCode(FlatBufferBuilder builder, uint RetCode) { builder.AddUint(0, RetCode, 0); }
  public static Offset<UpdatePlayerDeviceReply> EndUpdatePlayerDeviceReply(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<UpdatePlayerDeviceReply>(o);
  }
};


}
