// Stand-in for the game's login server and game server. A game's server is not rebuilt here: this is a
// plain loopback server that lets the project's client code run. One TLS listener on 127.0.0.1 serves
// the login codes (0x0001-0x0015) and the game codes (>= 0x0201); frames are the client's 14-byte
// little-endian header (7F 0F, total length, serial, 07 00, code, 1, 0) followed by a FlatBuffers body
// built with the project's own message structs. The reply code is the request code + 0x1000.
//
// Handlers: a method of this partial class marked [Request(code)], taking (ByteBuffer body, PlayerState
// player) and returning either byte[] (the reply body, sent under code + 0x1000) or IEnumerable<Message>
// (any frames, e.g. a reply and pushes). They live in Handlers/<Area>.cs and are found by reflection.
// Server.Handle(code, handler) adds or replaces one at run time. Unknown codes are logged and not answered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using FlatBuffers;

namespace GameServer
{
    /// <summary>One frame to send: its code and FlatBuffers body.</summary>
    public struct Message
    {
        public ushort Code;
        public byte[] Body;
        public Message(ushort code, byte[] body) { Code = code; Body = body; }
    }

    /// <summary>Marks a handler method of Server for one request code.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RequestAttribute : Attribute
    {
        public readonly ushort Code;
        public RequestAttribute(ushort code) { Code = code; }
    }

    public delegate IEnumerable<Message> Handler(ByteBuffer body, PlayerState player);

    public partial class Server
    {
        public const int FallbackPort = 7000;
        public const ushort ReplyOffset = 0x1000;

        /// <summary>The one account the server keeps; every request reads and changes it (under lock).</summary>
        public PlayerState Player { get; private set; }
        /// <summary>The bound port (valid after Start).</summary>
        public int Port { get; private set; }
        /// <summary>Answer of GetGameVersion 0x0002: PlatformSetting.txt's GameVersion.</summary>
        public string GameVersion;
        public readonly Dictionary<ushort, Handler> Handlers = new Dictionary<ushort, Handler>();
        public Action<string> Log = s => Console.WriteLine("[GameServer] " + s);

        TcpListener listener;
        X509Certificate2 certificate;
        Thread acceptThread;
        readonly List<Connection> connections = new List<Connection>();
        volatile bool running;

        public Server() : this(new PlayerState()) { }

        public Server(PlayerState player)
        {
            Player = player;
            GameVersion = ReadGameVersion();
            foreach (MethodInfo m in typeof(Server).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                RequestAttribute attr = m.GetCustomAttribute<RequestAttribute>();
                if (attr == null) continue;
                ushort code = attr.Code;
                if (m.ReturnType == typeof(byte[]))
                {
                    var f = (Func<ByteBuffer, PlayerState, byte[]>)m.CreateDelegate(typeof(Func<ByteBuffer, PlayerState, byte[]>), this);
                    Handle(code, (bb, p) => new[] { new Message((ushort)(code + ReplyOffset), f(bb, p)) });
                }
                else
                    Handle(code, (Handler)m.CreateDelegate(typeof(Handler), this));
            }
        }

        public void Handle(ushort code, Handler handler) { Handlers[code] = handler; }

        /// <summary>Listens on 127.0.0.1:port (0 = a free port) and returns the bound port.</summary>
        public int Start(int port = 0)
        {
            certificate = MakeCertificate();
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            running = true;
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "GameServer accept" };
            acceptThread.Start();
            Log("listening on 127.0.0.1:" + Port + ", game version '" + GameVersion + "'");
            return Port;
        }

        public void Stop()
        {
            running = false;
            try { listener?.Stop(); } catch { }
            lock (connections)
            {
                foreach (Connection c in connections) c.Close();
                connections.Clear();
            }
        }

        /// <summary>Sends an unasked frame (a push such as 0xA001/0xA002) to every connected client.</summary>
        public void Push(ushort code, byte[] body)
        {
            lock (connections)
                foreach (Connection c in connections) c.Send(0, code, body);
        }

        void AcceptLoop()
        {
            while (running)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch { break; }
                Connection c = new Connection(this, client);
                lock (connections) connections.Add(c);
                new Thread(c.Run) { IsBackground = true, Name = "GameServer connection" }.Start();
            }
        }

        /// <summary>Runs the handler of one request; returns the frames to send back.</summary>
        public List<Message> Dispatch(ushort code, byte[] body)
        {
            Handler handler;
            if (!Handlers.TryGetValue(code, out handler))
            {
                Log("unknown request 0x" + code.ToString("X4") + " (" + body.Length + " bytes): not answered");
                return new List<Message>();
            }
            try
            {
                lock (Player)
                    return handler(new ByteBuffer(body), Player).ToList();
            }
            catch (Exception e)
            {
                Log("request 0x" + code.ToString("X4") + " failed: " + e);
                return new List<Message>();
            }
        }

        class Connection
        {
            readonly Server server;
            readonly TcpClient client;
            SslStream ssl;
            readonly object writeLock = new object();

            public Connection(Server server, TcpClient client) { this.server = server; this.client = client; }

            public void Run()
            {
                try
                {
                    ssl = new SslStream(client.GetStream(), false);
                    ssl.AuthenticateAsServer(server.certificate, false, false);
                    byte[] header = new byte[14];
                    while (server.running)
                    {
                        ssl.ReadExactly(header, 0, 14);
                        int length = BitConverter.ToUInt16(header, 2);
                        if (header[0] != 0x7F || header[1] != 0x0F || length < 14)
                        {
                            server.Log("bad frame header, closing the connection");
                            break;
                        }
                        ushort serial = BitConverter.ToUInt16(header, 4);
                        ushort code = BitConverter.ToUInt16(header, 8);
                        byte[] body = new byte[length - 14];
                        ssl.ReadExactly(body, 0, body.Length);
                        foreach (Message m in server.Dispatch(code, body))
                            Send(serial, m.Code, m.Body);
                    }
                }
                catch (Exception e) when (e is IOException || e is EndOfStreamException || e is ObjectDisposedException || e is System.Security.Authentication.AuthenticationException)
                {
                }
                catch (Exception e)
                {
                    server.Log("connection error: " + e.Message);
                }
                Close();
                lock (server.connections) server.connections.Remove(this);
            }

            public void Send(ushort serial, ushort code, byte[] body)
            {
                // A body-less frame (length 14) would stall the client's reader for good.
                if (body == null || body.Length == 0 || body.Length + 14 > ushort.MaxValue)
                {
                    server.Log("not sending 0x" + code.ToString("X4") + ": body of " + (body == null ? 0 : body.Length) + " bytes");
                    return;
                }
                byte[] frame = new byte[body.Length + 14];
                frame[0] = 0x7F;
                frame[1] = 0x0F;
                BitConverter.GetBytes((ushort)frame.Length).CopyTo(frame, 2);
                BitConverter.GetBytes(serial).CopyTo(frame, 4);
                frame[6] = 7;
                BitConverter.GetBytes(code).CopyTo(frame, 8);
                BitConverter.GetBytes((ushort)1).CopyTo(frame, 10);
                Buffer.BlockCopy(body, 0, frame, 14, body.Length);
                try
                {
                    lock (writeLock)
                    {
                        ssl.Write(frame);
                        ssl.Flush();
                    }
                }
                catch (Exception e)
                {
                    server.Log("send of 0x" + code.ToString("X4") + " failed: " + e.Message);
                }
            }

            public void Close()
            {
                try { ssl?.Dispose(); } catch { }
                try { client.Close(); } catch { }
            }
        }

        /// <summary>A fresh self-signed certificate (the client accepts any); PKCS12 round trip so SslStream
        /// has the private key on Linux.</summary>
        static X509Certificate2 MakeCertificate()
        {
            using (RSA rsa = RSA.Create(2048))
            {
                CertificateRequest req = new CertificateRequest("CN=TestServer", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                using (X509Certificate2 cert = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1)))
                    return X509CertificateLoader.LoadPkcs12(cert.Export(X509ContentType.Pfx), (string)null);
            }
        }

        /// <summary>Finishes a FlatBuffers message and returns its bytes (a reply body).</summary>
        public static byte[] Finish<T>(FlatBufferBuilder fbb, Offset<T> root) where T : struct
        {
            fbb.Finish(root.Value);
            return fbb.SizedByteArray();
        }

        /// <summary>A file of the project's Resources folder: beside the program (Game.csproj copies
        /// Resources/** to the output), else src/Resources of the repository above it; null if neither.</summary>
        public static string FindResource(string relative)
        {
            string path = Path.Combine(AppContext.BaseDirectory, "Resources", relative);
            if (File.Exists(path)) return path;
            for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            {
                path = Path.Combine(d.FullName, "src", "Resources", relative);
                if (File.Exists(path)) return path;
            }
            return null;
        }

        /// <summary>/GlobalPort of AppConfig/AppConfig.txt (TinyConfig text), else 7000.</summary>
        public static int DefaultPort()
        {
            string path = FindResource("AppConfig/AppConfig.txt");
            string section = "";
            if (path != null)
            {
                foreach (string raw in File.ReadAllLines(path))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("[") && line.EndsWith("]")) { section = line.Substring(1, line.Length - 2).Trim(); continue; }
                    int eq = line.IndexOf('=');
                    if (eq <= 0 || line.StartsWith("#") || line.StartsWith(";")) continue;
                    string key = "/" + (section.Length > 0 ? section + "/" : "") + line.Substring(0, eq).Trim();
                    int port;
                    if (key == "/GlobalPort" && int.TryParse(line.Substring(eq + 1).Trim(), out port)) return port;
                }
            }
            Console.WriteLine("[GameServer] no /GlobalPort in Resources/AppConfig/AppConfig.txt: port " + FallbackPort);
            return FallbackPort;
        }

        /// <summary>GameVersion of AppConfig/PlatformSetting.txt, read as the client reads it
        /// (PlatformSettingEntity.ParseFromContent: "Name=Value", no trimming, "//" lines skipped, last wins);
        /// the client compares it verbatim.</summary>
        static string ReadGameVersion()
        {
            string path = FindResource("AppConfig/PlatformSetting.txt");
            string version = null;
            if (path != null)
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] arr = line.Split('=');
                    if (!line.StartsWith("//") && arr.Length >= 2 && arr[0] == "GameVersion")
                        version = arr[1];
                }
            if (version == null)
                Console.WriteLine("[GameServer] no GameVersion in Resources/AppConfig/PlatformSetting.txt");
            return version ?? "";
        }
    }
}
