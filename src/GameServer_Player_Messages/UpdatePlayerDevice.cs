/*
 * Encodes the device report request as a three-field FlatBuffers table: a ushort OSType plus two
 * strings, OSName and OSVersion. The strings must be created on the builder with CreateString
 * before StartUpdatePlayerDevice, because no other object may be built while the table is open.
 * The resulting StringOffsets then go to AddOSName and AddOSVersion.
 */
namespace GameServer_Player_Messages
{

using FlatBuffers;

/// Request 0x0203, sent by AG_TcpManager.SendUpdatePlayerDevice.
public struct UpdatePlayerDevice : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static UpdatePlayerDevice GetRootAsUpdatePlayerDevice(ByteBuffer _bb) { return GetRootAsUpdatePlayerDevice(_bb, new UpdatePlayerDevice()); }
  public static UpdatePlayerDevice GetRootAsUpdatePlayerDevice(ByteBuffer _bb, UpdatePlayerDevice obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public UpdatePlayerDevice __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ushort OSType { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetUshort(o + __p.bb_pos) : (ushort)0; } }
  /// <summary>
  /// Decodes the string in slot 1 on every access, so callers that read it often may keep the
  /// result; null means the field was never added.
  /// </summary>
  public string OSName { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public string OSVersion { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

  public static Offset<UpdatePlayerDevice> CreateUpdatePlayerDevice(FlatBufferBuilder builder,
      ushort OSType = 0,
      StringOffset OSNameOffset = default(StringOffset),
      StringOffset OSVersionOffset = default(StringOffset)) {
    builder.StartObject(3);
    // The two string offsets (4 bytes each) go in before the 2-byte OSType; passing
    // default(StringOffset), whose Value is 0, omits that slot so the matching getter returns
    // null.
    UpdatePlayerDevice.AddOSVersion(builder, OSVersionOffset);
    UpdatePlayerDevice.AddOSName(builder, OSNameOffset);
    UpdatePlayerDevice.AddOSType(builder, OSType);
    return UpdatePlayerDevice.EndUpdatePlayerDevice(builder);
  }

  public static void StartUpdatePlayerDevice(FlatBufferBuilder builder) { builder.StartObject(3); }
  public static void AddOSType(FlatBufferBuilder builder, ushort OSType) { builder.AddUshort(0, OSType, 0); }
  public static void AddOSName(FlatBufferBuilder builder, StringOffset OSNameOffset) { builder.AddOffset(1, OSNameOffset.Value, 0); }
  public static void AddOSVersion(FlatBufferBuilder builder, StringOffset OSVersionOffset) { builder.AddOffset(2, OSVersionOffset.Value, 0); }
  public static Offset<UpdatePlayerDevice> EndUpdatePlayerDevice(FlatBufferBuilder builder) {
    int o = builder.EndObject();
    return new Offset<UpdatePlayerDevice>(o);
  }
};

}
