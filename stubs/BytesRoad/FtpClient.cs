// A small working replacement for the closed BytesRoad.Net.Ftp library, with only the members the
// program calls, written from its callers. A plain FTP client over System.Net.Sockets: passive (PASV)
// or active (PORT) data connections, binary transfers, Unix "ls -l" listings. Timeouts are in
// milliseconds (callers pass 1000 or Settings.ftptimeout); every failure throws an exception.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace BytesRoad.Net.Ftp
{
    public enum FtpItemType { Unknown, File, Directory, Link }

    public class FtpItem
    {
        public string Name { get; internal set; }
        /// <summary>Target of a link ("name -> target" in the listing); null for other items.</summary>
        public string RefName { get; internal set; }
        public FtpItemType ItemType { get; internal set; }
    }

    public class FtpClient
    {
        // Type char, then anything up to the date ("Jan  1 12:00" or "Jan  1  2020"), then the name.
        static readonly Regex ListLine = new Regex(@"^(\S)\S*\s+.*?\s(?:Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec)\s+\d{1,2}\s+(?:\d{1,2}:\d{2}|\d{4})\s(.*)$", RegexOptions.IgnoreCase);
        TcpClient _ctrl;
        NetworkStream _stream;
        string _reply;

        public bool PassiveMode { get; set; }
        public Encoding UsedEncoding { get; set; } = Encoding.Default;
        public bool IsConnected { get { return _ctrl != null && _ctrl.Connected; } }

        public void Connect(int timeout, string host, int port)
        {
            _ctrl = Open(timeout, host, port);
            _stream = _ctrl.GetStream();
            Check(ReadReply(timeout), 2, "connect");
        }

        public void Login(int timeout, string user, string pass)
        {
            int code = Send(timeout, "USER " + user);
            if (code == 331) code = Send(timeout, "PASS " + pass);
            Check(code, 2, "login");
            Run(timeout, "TYPE I");
        }

        public void Disconnect(int timeout)
        {
            if (_ctrl == null) return;
            try { Send(timeout, "QUIT"); }
            catch (Exception) { }
            finally { _ctrl.Close(); _ctrl = null; _stream = null; }
        }

        public FtpItem[] GetDirectoryList(int timeout, string path)
        {
            var buf = new MemoryStream();
            Transfer(timeout, "LIST " + path, s => s.CopyTo(buf));
            var items = new List<FtpItem>();
            foreach (string line in UsedEncoding.GetString(buf.ToArray()).Split('\n'))
            {
                Match m = ListLine.Match(line.TrimEnd('\r'));
                if (!m.Success) continue;
                var item = new FtpItem { Name = m.Groups[2].Value };
                switch (m.Groups[1].Value)
                {
                    case "-": item.ItemType = FtpItemType.File; break;
                    case "d": item.ItemType = FtpItemType.Directory; break;
                    case "l": item.ItemType = FtpItemType.Link; break;
                }
                int arrow = item.Name.IndexOf(" -> ", StringComparison.Ordinal);
                if (item.ItemType == FtpItemType.Link && arrow >= 0)
                {
                    item.RefName = item.Name.Substring(arrow + 4);
                    item.Name = item.Name.Substring(0, arrow);
                }
                if (item.Name != "." && item.Name != "..") items.Add(item);
            }
            return items.ToArray();
        }

        public void GetFile(int timeout, string localFile, string remoteFile)
        {
            using (var file = new FileStream(localFile, FileMode.Create, FileAccess.Write))
                Transfer(timeout, "RETR " + remoteFile, s => s.CopyTo(file));
        }

        public void PutFile(int timeout, string remoteFile, string localFile)
        {
            using (var file = new FileStream(localFile, FileMode.Open, FileAccess.Read))
                Transfer(timeout, "STOR " + remoteFile, s => file.CopyTo(s));
        }

        public void DeleteFile(int timeout, string path) { Run(timeout, "DELE " + path); }

        public void DeleteDirectory(int timeout, string path) { Run(timeout, "RMD " + path); }

        public void CreateDirectory(int timeout, string path) { Run(timeout, "MKD " + path); }

        static TcpClient Open(int timeout, string host, int port)
        {
            var client = new TcpClient();
            IAsyncResult ar = client.BeginConnect(host, port, null, null);
            if (!ar.AsyncWaitHandle.WaitOne(timeout > 0 ? timeout : -1))
            {
                client.Close();
                throw new TimeoutException("FTP: connection to " + host + ":" + port + " timed out");
            }
            client.EndConnect(ar);
            client.ReceiveTimeout = client.SendTimeout = timeout;
            return client;
        }

        // Opens the data connection, sends cmd, lets body read or write the data, then awaits the 2xx.
        void Transfer(int timeout, string cmd, Action<Stream> body)
        {
            if (_ctrl == null) throw new InvalidOperationException("FTP: not connected");
            TcpListener listener = null;
            TcpClient data = null;
            try
            {
                if (PassiveMode)
                {
                    Match m = Regex.Match(Run(timeout, "PASV"), @"(\d+),(\d+),(\d+),(\d+),(\d+),(\d+)");
                    if (!m.Success) throw new IOException("FTP: bad PASV reply: " + _reply);
                    // The data port is taken from the reply; the host is the one the control connection reached.
                    string host = ((IPEndPoint)_ctrl.Client.RemoteEndPoint).Address.ToString();
                    data = Open(timeout, host, int.Parse(m.Groups[5].Value) * 256 + int.Parse(m.Groups[6].Value));
                }
                else
                {
                    IPAddress local = ((IPEndPoint)_ctrl.Client.LocalEndPoint).Address;
                    listener = new TcpListener(local, 0);
                    listener.Start();
                    int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                    Run(timeout, "PORT " + local.ToString().Replace('.', ',') + "," + (port >> 8) + "," + (port & 255));
                }
                Check(Send(timeout, cmd), 1, cmd);
                if (listener != null)
                {
                    IAsyncResult ar = listener.BeginAcceptTcpClient(null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(timeout > 0 ? timeout : -1))
                        throw new TimeoutException("FTP: no data connection for " + cmd);
                    data = listener.EndAcceptTcpClient(ar);
                    data.ReceiveTimeout = data.SendTimeout = timeout;
                }
                using (NetworkStream s = data.GetStream()) body(s);
            }
            finally
            {
                if (data != null) data.Close();
                if (listener != null) listener.Stop();
            }
            Check(ReadReply(timeout), 2, cmd);
        }

        string Run(int timeout, string cmd)
        {
            Check(Send(timeout, cmd), 2, cmd);
            return _reply;
        }

        int Send(int timeout, string cmd)
        {
            if (_ctrl == null) throw new InvalidOperationException("FTP: not connected");
            byte[] b = UsedEncoding.GetBytes(cmd + "\r\n");
            _ctrl.SendTimeout = timeout;
            _stream.Write(b, 0, b.Length);
            return ReadReply(timeout);
        }

        void Check(int code, int expected, string what)
        {
            if (code / 100 != expected)
                throw new IOException("FTP: " + what + " failed: " + _reply);
        }

        // Reads one reply (all lines of a multi-line "123-...123 " reply); returns its code.
        int ReadReply(int timeout)
        {
            _ctrl.ReceiveTimeout = timeout;
            var text = new StringBuilder();
            string line = ReadLine();
            text.Append(line);
            if (line.Length < 3 || !int.TryParse(line.Substring(0, 3), out int code))
                throw new IOException("FTP: bad reply: " + line);
            if (line.Length > 3 && line[3] == '-')
                do { line = ReadLine(); text.Append('\n').Append(line); }
                while (!(line.Length >= 4 && line.StartsWith(code.ToString()) && line[3] == ' '));
            _reply = text.ToString();
            return code;
        }

        string ReadLine()
        {
            var bytes = new MemoryStream();
            int b;
            while ((b = _stream.ReadByte()) != '\n')
            {
                if (b < 0) throw new IOException("FTP: connection closed by server");
                bytes.WriteByte((byte)b);
            }
            return UsedEncoding.GetString(bytes.ToArray()).TrimEnd('\r');
        }
    }
}
