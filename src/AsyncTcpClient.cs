/*
 * Keeps one TLS-over-TCP client connection and frames messages with a 14-byte header.
 * CreatAsyncTcpClientInstance returns the shared instance. AsyncRunClient connects and starts the
 * TLS handshake, and its callback begins a read loop: ReadCallback appends bytes to the Conn
 * buffer, and ProcessData cuts complete packets out of it and hands each body to MsgBack.
 * AsyncSendMessage builds a packet with MakeStreamWithByte, writes it and reports the outcome
 * through SendBack. The stream and the callbacks live in the single shared conn object, so
 * AsyncRunClient must run before any send.
 */
using UnityEngine;
using System.Net.Security;
using System;
using System.Net.Sockets;
using System.Text;

public class AsyncTcpClient
{
    /// <summary>
    /// Set by AsyncRunClient; the TcpClient constructor that takes a host and port connects before
    /// it returns.
    /// </summary>
    protected TcpClient client;
    protected SslStream sslStream;
    /// <summary>
    /// Set true when the handshake callback or a write completes, and refreshed from
    /// client.Connected in DisClient; ReadCallback posts another read only while it is true.
    /// </summary>
    protected bool _isClient;

    public bool isClient
    {
        get
        {
            return _isClient;
        }
    }

    /// <summary>
    /// The single shared instance; only CreatAsyncTcpClientInstance creates it, since the
    /// constructor is private.
    /// </summary>
    public static AsyncTcpClient clinetManager = null;
    string versionStr;
    private AsyncTcpClient()
    {
        _msgCount = 0;
        _isClient = false;
    }

    /// <summary>
    /// 静态方法获取管理的实例
    /// </summary>
    /// <returns></returns>
    public static AsyncTcpClient CreatAsyncTcpClientInstance(string versionstr)
    {
        if (clinetManager == null)
        {
            clinetManager = new AsyncTcpClient();
        }
        // Every call overwrites the version string, even when the instance already exists, so the
        // last caller's version goes into all later packets.
        clinetManager.versionStr = versionstr;
        return clinetManager;
    }

    /// <summary>
    /// 异步回调连接
    /// </summary>
    /// <param name="machineName"></param>
    /// <param name="port"></param>
    /// <param name="clientBack"></param>
    /// <param name="msgBack"></param>
    public void AsyncRunClient(string machineName, int port, ClientDelegate clientBack, ClientMsgBackDelegate msgBack, SendMsgBackDelegate sendBack)
    {
        try
        {
            client = new TcpClient(machineName, port);
            sslStream = new SslStream(client.GetStream(), false, new RemoteCertificateValidationCallback(ValidateServerCertificate), null);
            // The same conn is reused for every connection; init resets its fill count to 0 so
            // bytes left from an earlier connection are not parsed.
            conn.init(sslStream);
            conn.Clientback = clientBack;
            conn.sslStream = sslStream;
            conn.MsgBack = msgBack;
            conn.SendBack = sendBack;
            // The handshake completes asynchronously in AsyncClientCallback, which receives conn
            // as its state; errors from connecting or from starting the handshake are reported
            // synchronously through clientBack instead.
            sslStream.BeginAuthenticateAsClient("TestServer", new AsyncCallback(AsyncClientCallback), conn);
        }
        catch (Exception ex)
        {
            clientBack(false, ex);
        }
    }

    /// <summary>
    /// 异步回调
    /// </summary>
    /// <param name="ar"></param>
    private void AsyncClientCallback(IAsyncResult ar)
    {
        _isClient = true;
        if (ar.AsyncState is Conn)
        {
            Conn co = (Conn)ar.AsyncState;
            sslStream = co.sslStream;
            try
            {
                // Starts the read loop at offset 0 of the buffer; each ReadCallback then posts the
                // next read.
                sslStream.BeginRead(conn.readBuff, 0, co.readBuff.Length, ReadCallback, co);
                // Success is reported only after the first read is posted.
                co.Clientback(true, null);
            }
            catch (Exception ex)
            { 
                co.Clientback(false, ex);
            }
        }
        else
        {
            Exception exc = new Exception("链接断开，或者链接失败");
            conn.Clientback(false, exc);
        }
    }

    /// <summary>
    /// Receive state for the connection: the callbacks, the stream, a fixed buffer that collects
    /// bytes until whole packets can be parsed, and the fields of the last parsed header.
    /// </summary>
    protected class Conn
    {
        public ClientDelegate Clientback;
        public ClientMsgBackDelegate MsgBack;
        public SendMsgBackDelegate SendBack;
        public SslStream sslStream;
        /// <summary>
        /// A packet's length field is a ushort, so a whole packet of at most 65535 bytes fits in
        /// the buffer.
        /// </summary>
        public const int BUFFER_SIZE = 65535;
        public byte[] readBuff = new byte[BUFFER_SIZE];
        public bool isUse;
        public int buffCount;
        public ushort bodySign;     //包头标识
        public ushort msgLength;
        public ushort bodySerial;
        public ushort disCode;
        public ushort bodyType;
        /// <summary>
        /// Scratch copy of the first 14 buffered bytes, which ReadHeaderBytes parses.
        /// </summary>
        public byte[] headBytes = new byte[14];
        public byte[] version = new byte[4];
        public long lastTickTime = long.MinValue;

        /// <summary>
        /// 消息缓冲区初始化.
        /// </summary>
        public Conn()
        {
            readBuff = new byte[BUFFER_SIZE];
        }

        /// <summary>
        /// 读包头字段
        /// </summary>
        /// <param name="headbytes">Headbytes.</param>
        public bool ReadHeaderBytes(byte[] headbytes)
        {
            // Fields are read in the machine's byte order through BitConverter, the same order
            // MakeStreamWithByte writes them in.
            bodySign = BitConverter.ToUInt16(headbytes, 0);
            if (headbytes[0] == 127 && headbytes[1] == 15)
            {
                msgLength = BitConverter.ToUInt16(headbytes, 2);
                // The length counts the 14-byte header, so a smaller value cannot be a packet;
                // returning false makes ProcessData discard the buffer.
                if (msgLength < 14)
                {
                    return false;
                }
                bodySerial = BitConverter.ToUInt16(headbytes, 4);
                disCode = BitConverter.ToUInt16(headbytes, 6);
                bodyType = BitConverter.ToUInt16(headbytes, 8);
                // The version bytes are kept raw: two ushorts, major at offset 10 and minor at 12,
                // as MakeStreamWithByte writes them.
                Buffer.BlockCopy(headbytes, 10, version, 0, version.Length);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 消息缓冲区初始化.
        /// </summary>
        public void init(SslStream sslStream)
        {
            isUse = true;
            buffCount = 0;
            this.sslStream = sslStream;
        }

        /// <summary>
        /// 消息缓冲区继续接受数据
        /// </summary>
        /// <returns>The remain.</returns>
        public int BuffRemain()
        {
            // Free space left after the buffered bytes.
            return BUFFER_SIZE - buffCount;
        }

        /// <summary>
        /// 消息缓冲区关闭
        /// </summary>
        public void Close()
        {
            isUse = false;
        }
    }
    private Conn conn = new Conn();

    //同步回调的参数
    private struct ClientCallbackParam
    {
        public ClientMsgBackDelegate MsgBack;
        public SslStream stream;
    }

    /// <summary>
    /// 客户端链接回调（检查证书权限）
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="certificate"></param>
    /// <param name="chain"></param>
    /// <param name="sslPolicyErrors"></param>
    /// <returns></returns>
    private static bool ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
        return true; //如果要忽略掉所有的证书错误,直接返回true
    }

    /// <summary>
    /// 客户端关闭
    /// </summary>
    public void DisClient()
    {
        if (sslStream != null)
        {
            sslStream.Dispose();
        }
        if (client != null)
        {
            if (client.Connected)
            {
                client.Close();
            }
            // Reflects whether the socket is still connected after Close, which decides whether
            // ReadCallback keeps posting reads.
            _isClient = client.Connected;
        }
        // Resets the packet counter so the next connection numbers its packets from 0.
        _msgCount = 0;
    }
    /// <summary>
    /// 客户端异步消息包
    /// </summary>
    /// <param name="bufferBytes"></param>
    /// <returns></returns>
    private ushort _msgCount;
    public bool AsyncSendMessage(byte[] bufferBytes, UInt16 bodySerial)
    {
        Debug.Log("TCP SendMsg: " + NetworkConfig.msgDic[bodySerial]);

        string sp = sslStream.SslProtocol.ToString();
        // The running counter goes into the header's serial slot and the caller's bodySerial into
        // the type slot; with _msgCount 3 and bodySerial 12, the header carries 3 at offset 4 and
        // 12 at offset 8.
        byte[] newbuff = MakeStreamWithByte(_msgCount, bodySerial, versionStr, bufferBytes);
        // The counter is a ushort and wraps from 65535 back to 0.
        _msgCount++;
        try
        {
            // SslStream refuses a write while another is pending, so each send waits for its own.
            sslStream.BeginWrite(newbuff, 0, newbuff.Length, WriteCallback, conn).AsyncWaitHandle.WaitOne();
        }
        catch (Exception ex)
        {
            Debug.Log("写入数据异常： " + ex.Message);
            conn.SendBack(false, 0, ex);
        }
        sslStream.Flush();
        // Write failures are reported through SendBack and do not change this return value.
        return true;
    }
    #region 发送

    private void WriteCallback(IAsyncResult ar)
    {
        if (ar.AsyncState is Conn)
        {
            try
            {
                _isClient = true;
                // Uses the shared conn rather than the state object; AsyncSendMessage passes conn
                // as the state, so both are the same instance.
                conn.sslStream.EndWrite(ar);
                conn.SendBack(true, 0, null);
            }
            catch (Exception ex)
            {
                conn.SendBack(false, 0, ex);
            }
        }
        else
        {
            Exception exc = new Exception("链接断开或者链接异常");
            DisClient();
            conn.SendBack(false, 0, exc);
        }
    }
    #endregion

    #region 接受

    /// <summary>
    /// Completes one read, parses whatever packets are now complete, and posts the next read into
    /// the free space after the unparsed bytes; any exception, including the end of the stream,
    /// goes to MsgBack with false.
    /// </summary>
    private void ReadCallback(IAsyncResult ar)
    {
        if (ar.AsyncState is Conn)
        {
            Conn co = ar.AsyncState as Conn;
            try
            {
                // The lock keeps buffCount and the buffer consistent between parsing and posting
                // the next read.
                lock (co)
                {
                    int count = -1;
                    sslStream = co.sslStream;
                    count = sslStream.EndRead(ar);
                    if (count <= 0)
                    {
                        // Nothing read: the server closed the connection.
                        throw new Exception("链接断开或者链接异常");
                    }
                    if (count > 0)
                    {
                        co.buffCount += count;

                        ProcessData(co);
                    }
                    // A read of 0 bytes is the end of the stream (the server closed it): reading again
                    // would complete at once and recurse.
                    if (_isClient && count > 0)
                    {
                        // The next read lands after the leftover partial packet, so a packet split
                        // across reads is rebuilt in place; with 8 leftover bytes it reads into
                        // offset 8 with 65527 bytes of room.
                        sslStream.BeginRead(co.readBuff, co.buffCount, co.readBuff.Length - co.buffCount, ReadCallback, co);
                    }
                }
            }
            catch (Exception ex)
            {
                conn.MsgBack(false, 0, null, ex);
            }
        }
        else
        {
            Exception exc = new Exception("链接断开或者链接异常");
            DisClient();
            conn.MsgBack(false, 0, null, exc);
        }
    }
    /// <summary>
    /// Tcp包格式化
    /// </summary>
    /// <param name="bodySerial">包体序号</param>
    /// <param name="bodyType">包体类型</param>
    /// <param name="versionStr">版本字符串</param>
    /// <param name="bufferBytes">包体数据</param>
    /// <returns></returns>
    public byte[] MakeStreamWithByte(UInt16 bodySerial, UInt16 bodyType, string versionStr, byte[] bufferBytes)
    {
        // The length field covers header plus body: a 6-byte body gives 20, written at offsets 2
        // and 3.
        int length = bufferBytes.Length + 14;
        byte[] header = new byte[length];

        header[0] = Convert.ToByte(127);
        header[1] = Convert.ToByte(15);//15
        byte[] bodyLength = BitConverter.GetBytes((ushort)length);
        Buffer.BlockCopy(bodyLength, 0, header, 2, bodyLength.Length);//包长度

        byte[] serial = BitConverter.GetBytes(bodySerial);
        Buffer.BlockCopy(serial, 0, header, 4, serial.Length);//包序列

        // Offsets 6 and 7 always carry the fixed bytes 7 and 0, which ReadHeaderBytes reads back
        // as disCode.
        header[6] = Convert.ToByte(7);
        header[7] = Convert.ToByte(0);

        byte[] dataType = BitConverter.GetBytes(bodyType);
        Buffer.BlockCopy(dataType, 0, header, 8, dataType.Length);//包类型

        // versionStr must have at least two dot-separated parts that parse as ushort, or this
        // throws; "1.2" puts 1 at offset 10 and 2 at offset 12, and any third part is ignored.
        string[] str_arr = versionStr.Split('.');
        byte[] mainVersion = BitConverter.GetBytes(ushort.Parse(str_arr[0]));
        byte[] devVersion = BitConverter.GetBytes(ushort.Parse(str_arr[1]));
        Buffer.BlockCopy(mainVersion, 0, header, 10, mainVersion.Length);
        Buffer.BlockCopy(devVersion, 0, header, 12, devVersion.Length);

        // 包的数据
        Buffer.BlockCopy(bufferBytes, 0, header, 14, bufferBytes.Length);
        return header;
    }
    /// <summary>
    /// 读取包头，循环读取消息。
    /// 多包数据分次读取 流程
    /// step1 conn.buffCount = 0; 初始化状态
    /// step2 conn.buffCount = count 读到缓冲区
    /// step3 conn.readBuff.Length - conn.buffCount; 收到多包数据，处理第一包，移动数据，继续读取第一包
    /// 第二包接受完成
    /// step4 conn.buffCount = 0;
    /// </summary>
    /// <param name="conn">缓冲区.</param>
    private static void ProcessData(Conn conn)
    {
        // Too few bytes for a header; they stay buffered and the next read appends to them.
        if (conn.buffCount < 14)
        {//数据不足包头长度，退出接包逻辑
            return;
        }
        //接收的数据，拷贝到头部数据中
        Array.Copy(conn.readBuff, conn.headBytes, 14);
        //读取头部数据
        if (conn.ReadHeaderBytes(conn.headBytes))
        {
            // 说明读到数据了
            if (conn.buffCount >= conn.msgLength)
            {
                // The body is the packet length minus the header; a packet whose end has not
                // arrived yet is left for a later read.
                byte[] newBuff = new byte[conn.msgLength - 14];
                Array.Copy(conn.readBuff, 14, newBuff, 0, newBuff.Length);
                
                //收到数据，读取到包体数据
                conn.MsgBack(true, conn.bodyType, newBuff, null);
                // 剩余的字节数
                int count = conn.buffCount - conn.msgLength;
                // 把收到的数据移到头部. 
                Array.Copy(conn.readBuff, conn.msgLength, conn.readBuff, 0, count);
                // Leftover bytes begin the next packet: 50 buffered bytes and a 20-byte packet
                // leave 30, moved to offset 0.
                conn.buffCount = count;
                // 如果数组里还有字节再继续迭代
                if (conn.buffCount > 0)
                {
                    // Parses the next packet from the moved bytes; the recursion stops once no
                    // complete packet remains.
                    AsyncTcpClient.ProcessData(conn);
                }
            }
        }
        else
        {
            // A wrong marker or a length below 14 drops all buffered bytes; parsing starts over
            // with the next read.
            conn.buffCount = 0;
        }

    }

    #endregion
}
