/*
 * Immutable record that pairs a message type with its FlatBuffers byte buffer and the receive
 * callback, so a queued packet can be dispatched later.
 */
using FlatBuffers;

public sealed class BufferHandler
{
    public BufferHandler( ushort msgType, ByteBuffer bb, OnPacketReceive receive )
	{
		m_bb = bb;
		m_msgType = msgType;
		m_receive = receive;
	}

    public ushort MsgType
	{
		get{ return m_msgType; }
	}

    public ByteBuffer ByteF
	{
		get{ 
            return m_bb; 
        }
	}

	public OnPacketReceive Receive
	{
		get{ 
            return m_receive; 
        }
	}

    private ByteBuffer m_bb;
	private ushort m_msgType;
	private OnPacketReceive m_receive;
}
