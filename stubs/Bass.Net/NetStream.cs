// Stand-in for the Bass.Net library (Un4seen.Bass), written for this project; there is no sound device.
// The download behind an internet stream: an HTTP/1.0 GET over a socket, its reply headers, and
// the body read on a background thread, split into audio bytes and Shoutcast/Icecast metadata.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Un4seen.Bass
{
    internal sealed class NetStream
    {
        private const int ConnectTimeout = 5000;   // ms to connect and to receive the headers
        private const int FirstMetaTimeout = 2000; // ms to wait for the first metadata block
        private const int DefaultByteRate = 16000; // 128 kbit/s, when the server gives no icy-br
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        public readonly string[] HttpTags;  // the status line and the headers
        public readonly string[] IcyTags;   // the icy-* headers, null when none
        public readonly long ContentLength; // -1 when not given
        public readonly int ByteRate;       // body bytes per second of audio

        private readonly TcpClient client;
        private readonly Stream stream;
        private readonly int metaInt;
        private readonly byte[] buffer = new byte[16384];
        private readonly object gate = new object();
        private readonly List<IntPtr> metaPointers = new List<IntPtr>();
        private Task<int> pending;          // a read begun while opening, for the thread to finish
        private long downloaded;
        private int audioLeft;              // audio bytes until the next metadata length byte
        private byte[] metaBlock;           // the metadata block being received
        private int metaFill;
        private int metaBlocks;
        private string meta;
        private Action metaChanged;
        private bool closed, done;

        private NetStream(TcpClient client, Stream stream, List<string> lines)
        {
            this.client = client;
            this.stream = stream;
            HttpTags = lines.ToArray();
            List<string> icy = lines.FindAll(l => l.StartsWith("icy-", StringComparison.OrdinalIgnoreCase));
            IcyTags = icy.Count > 0 ? icy.ToArray() : null;
            long length;
            ContentLength = long.TryParse(Header("Content-Length"), out length) ? length : -1;
            int kbits;
            ByteRate = int.TryParse(Header("icy-br"), out kbits) && kbits > 0 ? kbits * 125 : DefaultByteRate;
            int.TryParse(Header("icy-metaint"), out metaInt);
            audioLeft = metaInt;
        }

        /// <summary>Connects and reads the reply headers and the first metadata block; null when the
        /// address cannot be reached or the reply is not 2xx.</summary>
        public static NetStream Open(string url, int offset, string agent)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                return null;
            TcpClient client = new TcpClient();
            try
            {
                if (!client.ConnectAsync(uri.Host, uri.Port).Wait(ConnectTimeout))
                    throw new IOException("connect timed out");
                Stream s = client.GetStream();
                if (uri.Scheme == Uri.UriSchemeHttps)
                {
                    SslStream ssl = new SslStream(s);
                    ssl.AuthenticateAsClient(uri.Host);
                    s = ssl;
                }
                StringBuilder request = new StringBuilder();
                request.Append("GET ").Append(uri.PathAndQuery).Append(" HTTP/1.0\r\n");
                request.Append("Host: ").Append(uri.Authority).Append("\r\n");
                if (agent != null)
                    request.Append("User-Agent: ").Append(agent).Append("\r\n");
                if (offset > 0)
                    request.Append("Range: bytes=").Append(offset).Append("-\r\n");
                request.Append("Icy-MetaData: 1\r\nConnection: close\r\n\r\n");
                byte[] bytes = Latin1.GetBytes(request.ToString());
                s.Write(bytes, 0, bytes.Length);

                client.ReceiveTimeout = ConnectTimeout;
                List<string> lines = ReadHeaders(s);
                client.ReceiveTimeout = 0;
                string[] status = lines[0].Split(' ');
                int code;
                if (status.Length < 2 || !int.TryParse(status[1], out code) || code < 200 || code > 299)
                    throw new IOException("HTTP status " + lines[0]);

                NetStream net = new NetStream(client, s, lines);
                net.ReadFirstMeta();
                return net;
            }
            catch (Exception)
            {
                client.Close();
                return null;
            }
        }

        // Reads the reply up to its blank line, without reading past it.
        private static List<string> ReadHeaders(Stream s)
        {
            List<string> lines = new List<string>();
            MemoryStream line = new MemoryStream();
            while (true)
            {
                int b = s.ReadByte();
                if (b < 0 || lines.Count > 200)
                    throw new IOException("incomplete reply headers");
                if (b != '\n')
                {
                    line.WriteByte((byte)b);
                    continue;
                }
                string text = Latin1.GetString(line.ToArray()).TrimEnd('\r');
                line.SetLength(0);
                if (text.Length == 0)
                    return lines;
                lines.Add(text);
            }
        }

        /// <summary>The value of a reply header, null when absent.</summary>
        public string Header(string name)
        {
            foreach (string line in HttpTags)
                if (line.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))
                    return line.Substring(name.Length + 1).Trim();
            return null;
        }

        // Reads on the calling thread until the first metadata block is in, for a short time at most;
        // a read still waiting then is left for the background thread.
        private void ReadFirstMeta()
        {
            Stopwatch waited = Stopwatch.StartNew();
            while (metaInt > 0 && metaBlocks == 0)
            {
                pending = stream.ReadAsync(buffer, 0, buffer.Length);
                int left = (int)Math.Max(0, FirstMetaTimeout - waited.ElapsedMilliseconds);
                if (Task.WaitAny(new Task[] { pending }, left) < 0 || pending.IsFaulted || pending.Result <= 0)
                    return;
                int n = pending.Result;
                pending = null;
                Feed(n);
            }
        }

        /// <summary>Goes on downloading on a background thread; metaChanged is called from it.</summary>
        public void Start(Action onMetaChanged)
        {
            metaChanged = onMetaChanged;
            Thread reader = new Thread(Run);
            reader.IsBackground = true;
            reader.Name = "Bass stand-in download";
            reader.Start();
        }

        private void Run()
        {
            try
            {
                while (true)
                {
                    int n = pending != null ? pending.Result : stream.Read(buffer, 0, buffer.Length);
                    pending = null;
                    if (n <= 0)
                        break;
                    bool changed = Feed(n);
                    lock (gate)
                        if (closed)
                            break;
                    if (changed)
                        metaChanged();
                }
            }
            catch (Exception)
            {
                // The socket failed or was closed by Close: the download ends.
            }
            finally
            {
                lock (gate)
                {
                    done = true;
                    if (closed)
                        FreeMetaPointers();
                }
            }
        }

        // Counts the audio bytes among the n just read and takes in the metadata blocks; says whether
        // the metadata text changed.
        private bool Feed(int n)
        {
            bool changed = false;
            lock (gate)
            {
                for (int i = 0; i < n; )
                {
                    if (metaInt == 0 || audioLeft > 0)
                    {
                        int take = metaInt == 0 ? n - i : Math.Min(audioLeft, n - i);
                        downloaded += take;
                        audioLeft -= take;
                        i += take;
                    }
                    else if (metaBlock == null)
                    {
                        metaBlock = new byte[buffer[i++] * 16];
                        metaFill = 0;
                    }
                    else
                    {
                        int take = Math.Min(metaBlock.Length - metaFill, n - i);
                        Array.Copy(buffer, i, metaBlock, metaFill, take);
                        metaFill += take;
                        i += take;
                    }
                    if (metaBlock != null && metaFill == metaBlock.Length)
                    {
                        changed |= SetMeta(Latin1.GetString(metaBlock).TrimEnd('\0'));
                        metaBlock = null;
                        audioLeft = metaInt;
                        metaBlocks++;
                    }
                }
            }
            return changed;
        }

        // Keeps new metadata text, and a copy of it as ANSI text in unmanaged memory (with a second
        // terminating null, as a list of strings) that stays valid until the stream is freed.
        private bool SetMeta(string text)
        {
            if (text.Length == 0 || text == meta)
                return false;
            meta = text;
            byte[] ansi = Encoding.Default.GetBytes(text + "\0\0");
            IntPtr p = Marshal.AllocHGlobal(ansi.Length);
            Marshal.Copy(ansi, 0, p, ansi.Length);
            metaPointers.Add(p);
            return true;
        }

        public long Downloaded { get { lock (gate) return downloaded; } }

        /// <summary>The latest metadata text, such as "StreamTitle='Artist - Title';"; null before any.</summary>
        public string Meta { get { lock (gate) return meta; } }

        public IntPtr MetaPointer { get { lock (gate) return metaPointers.Count > 0 ? metaPointers[metaPointers.Count - 1] : IntPtr.Zero; } }

        /// <summary>Stops the download; the thread frees the metadata copies when it ends.</summary>
        public void Close()
        {
            lock (gate)
            {
                closed = true;
                if (done)
                    FreeMetaPointers();
            }
            client.Close();
        }

        private void FreeMetaPointers()
        {
            foreach (IntPtr p in metaPointers)
                Marshal.FreeHGlobal(p);
            metaPointers.Clear();
        }
    }
}
