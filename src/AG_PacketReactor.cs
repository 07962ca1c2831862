/*
 * Queues incoming packet entries for later processing in one synchronized queue that holds both
 * BufferHandler and ErrorHandler objects in arrival order.
 */
using UnityEngine;
using System.Collections;

public class AG_PacketReactor
{
    
    public Queue m_queueMsg;

    BufferHandler m_defaultHandler;

    public AG_PacketReactor()
    {
		// Receive callbacks enqueue on the socket's thread while MsgUpdate drains on the main thread.
		m_queueMsg = Queue.Synchronized(new Queue());
    }

    public void RegisterHandler(ushort MsgType, FlatBuffers.ByteBuffer byteBuf, OnPacketReceive receive)
    {
		BufferHandler handle = new BufferHandler(MsgType, byteBuf, receive);

		m_queueMsg.Enqueue(handle);
    }

    public void RegisterHandler(BufferHandler handle)
    {
		m_queueMsg.Enqueue(handle);
    }

    public void RegisterErrorHandler(ushort MsgType, OnPacketReceive receive)
    {
		ErrorHandler handle = new ErrorHandler(MsgType, receive);

		m_queueMsg.Enqueue(handle);
    }

    public int GetCount()
    {
		if (m_queueMsg != null ) {
			return m_queueMsg.Count;
		}
		return 0;
    }

    /// <summary>
    /// The caller must know that the head entry is a BufferHandler: an ErrorHandler there makes the
    /// cast throw InvalidCastException, and an empty queue makes Dequeue throw, so check GetCount
    /// first.
    /// </summary>
    public BufferHandler GetHandler()
    {
		return (BufferHandler)m_queueMsg.Dequeue();
    }

    public ErrorHandler GetErrorHandler()
    {
		return (ErrorHandler)m_queueMsg.Dequeue();

    }
}
