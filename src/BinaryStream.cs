using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// Little-endian reader over a byte buffer (table files, combat result packets). A chunk is an
/// Int32 byte length followed by that many bytes; EndChunkRead moves past whatever of the chunk
/// was not read.
/// </summary>
public class BinaryStream
{
    byte[] m_buf;
    int m_start;
    int m_end;
    int m_pos;
    Stack<int> m_chunkEnds = new Stack<int>();

    /// <summary>
    /// Reads len bytes of buf from offset. With copy the bytes are copied, so the caller may reuse
    /// buf while the stream is kept.
    /// </summary>
    public static BinaryStream Create(byte[] buf, int len, int offset, bool copy)
    {
        BinaryStream s = new BinaryStream();
        if (copy)
        {
            s.m_buf = new byte[len];
            Buffer.BlockCopy(buf, offset, s.m_buf, 0, len);
            s.m_start = 0;
        }
        else
        {
            s.m_buf = buf;
            s.m_start = offset;
        }
        s.m_end = s.m_start + len;
        s.m_pos = s.m_start;
        return s;
    }

    public void Release()
    {
        m_buf = null;
        m_chunkEnds.Clear();
    }

    public long Seek(long offset, SeekOrigin origin)
    {
        long pos = origin == SeekOrigin.Begin ? m_start + offset : origin == SeekOrigin.Current ? m_pos + offset : m_end + offset;
        if (pos < m_start || pos > m_end)
            throw new EndOfStreamException();
        m_pos = (int)pos;
        return m_pos - m_start;
    }

    int Take(int n)
    {
        if (n < 0 || m_pos + n > m_end)
            throw new EndOfStreamException();
        int p = m_pos;
        m_pos += n;
        return p;
    }

    public byte ReadByte()
    {
        return m_buf[Take(1)];
    }

    public short ReadInt16()
    {
        int p = Take(2);
        return (short)(m_buf[p] | m_buf[p + 1] << 8);
    }

    public int ReadInt32()
    {
        int p = Take(4);
        return m_buf[p] | m_buf[p + 1] << 8 | m_buf[p + 2] << 16 | m_buf[p + 3] << 24;
    }

    public float ReadFloat()
    {
        return BitConverter.Int32BitsToSingle(ReadInt32());
    }

    public byte[] ReadBuffer(int n)
    {
        int p = Take(n);
        byte[] ret = new byte[n];
        Buffer.BlockCopy(m_buf, p, ret, 0, n);
        return ret;
    }

    public string ReadUTF8(int n)
    {
        int p = Take(n);
        return Encoding.UTF8.GetString(m_buf, p, n);
    }

    public void BeginChunkRead()
    {
        int len = ReadInt32();
        if (len < 0 || m_pos + len > m_end)
            throw new EndOfStreamException();
        m_chunkEnds.Push(m_pos + len);
    }

    public void EndChunkRead()
    {
        m_pos = m_chunkEnds.Pop();
    }
}
