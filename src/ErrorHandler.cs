/*
 * Immutable record of a message type and its receive callback, queued for error packets that carry
 * no payload buffer.
 */
using UnityEngine;

public sealed class ErrorHandler
{
    public ErrorHandler( ushort msgType, OnPacketReceive receive )
	{
		m_msgType = msgType;
		m_receive = receive;
	}
	
    public ushort MsgType
	{
		get{ return m_msgType; }
	}
	
	public OnPacketReceive Receive
	{
		get{ 
            return m_receive; 
        }
	}
	
	private ushort m_msgType;
	private OnPacketReceive m_receive;
}
