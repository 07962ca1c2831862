/// <summary>
/// Handler for one queued packet: the body (null for a connection error) and its message type.
/// </summary>
public delegate void OnPacketReceive(FlatBuffers.ByteBuffer bb, ushort msgType);
