// Stand-in for SQL Server: one client connection (PRELOGIN with TLS, LOGIN7, SQL batches, RPC, attention).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace SqlServerStandIn
{
    class Session
    {
        public readonly int Spid;
        public readonly TcpClient Client;
        public readonly Server Server;
        public string Database = "master";
        public string LoginDatabase = "master";
        public string Login = "", HostName = "", ProgramName = "";
        public string InitDatabase;  // the database that --init creates, when this session runs its script
        public DateTime LoginTime = DateTime.Now;
        public bool NoCount;
        public Batch Current;   // the SQLite side of this session
        Stream _stream;
        int _packetSize = 4096;

        public Session(Server server, TcpClient client, int spid) { Server = server; Client = client; Spid = spid; }

        public string ClientAddress => ((IPEndPoint)Client.Client.RemoteEndPoint).Address.ToString();
        public int LocalPort => ((IPEndPoint)Client.Client.LocalEndPoint).Port;

        public void Run()
        {
            try
            {
                _stream = Client.GetStream();
                var pre = Tds.ReadMessage(_stream);
                if (pre == null || pre.Type != PacketType.PreLogin) return;
                bool encrypt = PreLogin(pre.Data);
                if (encrypt)
                {
                    var tls = new TlsOverTdsStream(_stream);
                    var ssl = new SslStream(tls, false);
                    ssl.AuthenticateAsServer(Server.Certificate, false, SslProtocols.Tls12 | SslProtocols.Tls13, false);
                    tls.Encapsulate = false;
                    _stream = ssl;
                }
                var login = Tds.ReadMessage(_stream);
                if (login == null || login.Type != PacketType.Login7) return;
                if (!Login7(login.Data)) return;
                Server.Register(this);
                System.Threading.Tasks.Task<TdsMessage> next = null;
                while (true)
                {
                    var msg = next != null ? next.GetAwaiter().GetResult() : Tds.ReadMessage(_stream);
                    next = null;
                    if (msg == null) break;
                    if (msg.ResetConnection) Reset();
                    var w = new TokenWriter();
                    if (msg.Type == PacketType.SqlBatch || msg.Type == PacketType.Rpc)
                    {
                        // the client may send an attention while the request runs: it interrupts SQLite
                        next = System.Threading.Tasks.Task.Run(() => Tds.ReadMessage(_stream));
                        next.ContinueWith(t => { if (t.Status == System.Threading.Tasks.TaskStatus.RanToCompletion && t.Result?.Type == PacketType.Attention) Current.Interrupt(); });
                    }
                    try
                    {
                    switch (msg.Type)
                    {
                        case PacketType.SqlBatch:
                            {
                                int skip = BitConverter.ToInt32(msg.Data, 0);
                                string sql = Encoding.Unicode.GetString(msg.Data, skip, msg.Data.Length - skip);
                                Current.RunBatch(sql, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), w, false);
                                w.Done(TokenWriter.TokDone, 0, 0, 0);
                                break;
                            }
                        case PacketType.Rpc:
                            Rpc(msg.Data, w);
                            break;
                        case PacketType.Attention:
                            w.Done(TokenWriter.TokDone, TokenWriter.DoneAttn, 0, 0);
                            break;
                        default: // transaction manager requests and the like: accepted, nothing to do
                            w.Done(TokenWriter.TokDone, 0, 0, 0);
                            break;
                    }
                    }
                    catch (Exception e) when (!(e is IOException))
                    {
                        // a request the stand-in can't read: an error for the client, the connection stays
                        w.Clear();
                        w.Message(true, 50000, 1, 16, "The SQL Server stand-in failed: " + e.Message, Server.ServerName, "", 1);
                        w.Done(TokenWriter.TokDone, TokenWriter.DoneError, 0, 0);
                    }
                    if (next != null && next.IsCompleted && next.Status == System.Threading.Tasks.TaskStatus.RanToCompletion && next.Result?.Type == PacketType.Attention)
                    {
                        w.Done(TokenWriter.TokDone, TokenWriter.DoneAttn, 0, 0);
                        next = null;
                    }
                    Send(w);
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            catch (AuthenticationException e) { Console.Error.WriteLine("TLS handshake failed: " + e.Message); }
            catch (Exception e) { Console.Error.WriteLine("session " + Spid + ": " + e); }
            finally
            {
                Current?.Dispose();
                Server.Unregister(this);
                try { Client.Close(); } catch { }
            }
        }

        void Send(TokenWriter w) => Tds.WriteMessage(_stream, PacketType.TabularResult, w.ToArray(), _packetSize, Spid);

        /// <summary>Answers PRELOGIN; returns whether TLS follows.</summary>
        bool PreLogin(byte[] data)
        {
            // With no ENCRYPT option, clientEncrypt stays 2 and no TLS follows; a client answering
            // ENCRYPT_OFF (0) also gets no TLS and sends LOGIN7 in clear, whereas SQL Server in
            // that case still wraps the login packet alone in TLS.
            byte clientEncrypt = 2;
            var r = new TdsReader(data);
            while (r.More)
            {
                byte token = r.Byte();
                if (token == 0xFF) break;
                int offset = (r.Byte() << 8) | r.Byte();
                int length = (r.Byte() << 8) | r.Byte();
                if (token == 0x01 && length > 0) clientEncrypt = data[offset];
            }
            // ENCRYPT_ON/ENCRYPT_REQ from the client: the whole connection runs in TLS. Otherwise no TLS at all.
            byte encrypt = (byte)(clientEncrypt == 1 || clientEncrypt == 3 ? 1 : 2);
            var opts = new List<(byte, byte[])>
            {
                (0x00, new byte[] { 12, 0, 0x07, 0xD0, 0, 0 }),
                (0x01, new[] { encrypt }),
                (0x02, new byte[] { 0 }),
                (0x04, new byte[] { 0 }),
            };
            var w = new TokenWriter();
            int pos = opts.Count * 5 + 1;
            foreach (var (tok, val) in opts)
            {
                w.Byte(tok); w.Byte((byte)(pos >> 8)); w.Byte((byte)pos); w.Byte((byte)(val.Length >> 8)); w.Byte((byte)val.Length);
                pos += val.Length;
            }
            w.Byte(0xFF);
            foreach (var (_, val) in opts) w.Bytes(val);
            Send(w);
            return encrypt == 1;
        }

        bool Login7(byte[] d)
        {
            var r = new TdsReader(d);
            string Field(int at)
            {
                int off = BitConverter.ToUInt16(d, at), len = BitConverter.ToUInt16(d, at + 2);
                return Encoding.Unicode.GetString(d, off, len * 2);
            }
            int size = BitConverter.ToInt32(d, 8);
            HostName = Field(36);
            Login = Field(40);
            ProgramName = Field(48);
            string db = Field(68);
            if (string.IsNullOrEmpty(db)) db = "master";
            // Login name and password are never checked, only the database; SQL Server validates
            // the credentials and answers error 18456 when they are wrong.
            var w = new TokenWriter();
            string name = Server.Engine.FindDatabase(db);
            if (name == null || Server.Engine.IsOffline(name))
            {
                if (name == null) w.Message(true, 4060, 1, 11, $"Cannot open database \"{db}\" requested by the login. The login failed.", Server.ServerName, "", 1);
                else w.Message(true, 942, 4, 14, $"Database '{name}' cannot be opened because it is offline.", Server.ServerName, "", 1);
                w.Message(true, 18456, 1, 14, $"Login failed for user '{Login}'.", Server.ServerName, "", 1);
                w.Done(TokenWriter.TokDone, TokenWriter.DoneError, 0, 0);
                Send(w);
                return false;
            }
            Database = LoginDatabase = name;
            Current = new Batch(this);
            _packetSize = size >= 512 && size <= 32767 ? size : 4096;
            w.EnvChange(1, name, "master");
            w.Message(false, 5701, 2, 0, $"Changed database context to '{name}'.", Server.ServerName, "", 1);
            w.EnvChangeCollation();
            w.EnvChange(2, "us_english", "");
            w.LoginAck("Microsoft SQL Server");
            w.EnvChange(4, _packetSize.ToString(), "4096");
            w.Done(TokenWriter.TokDone, 0, 0, 0);
            Send(w);
            return true;
        }

        /// <summary>sp_reset_connection, sent by a pooled connection when it is taken again.</summary>
        void Reset()
        {
            // Only NOCOUNT and the database go back to their login values; SQL Server's
            // sp_reset_connection also drops temporary tables, rolls back an open transaction and
            // resets the other SET options, none of which happens here.
            NoCount = false;
            if (!string.Equals(Database, LoginDatabase, StringComparison.OrdinalIgnoreCase)) Current.UseDatabase(LoginDatabase);
        }

        void Rpc(byte[] d, TokenWriter w)
        {
            var r = new TdsReader(d, BitConverter.ToInt32(d, 0));
            while (r.More)
            {
                string proc;
                int nameLen = r.UShort();
                if (nameLen == 0xFFFF)
                {
                    int id = r.UShort();
                    // Only ID 10 gets a name; other procedure IDs that SQL Server accepts in this
                    // form, such as those of sp_prepare or sp_execute, reach RunRpc as proc#
                    // followed by the number.
                    proc = id == 10 ? "sp_executesql" : "proc#" + id;
                }
                else proc = r.Unicode(nameLen);
                r.UShort(); // option flags
                var parameters = new List<KeyValuePair<string, object>>();
                while (r.More && r.Data[r.Pos] != 0xFF && r.Data[r.Pos] != 0x80)
                {
                    string pname = r.BVarChar();
                    r.Byte(); // status flags
                    var type = SqlType.ReadTypeInfo(r);
                    parameters.Add(new KeyValuePair<string, object>(pname, type.ReadValue(r)));
                }
                if (r.More) r.Byte();
                Current.RunRpc(proc, parameters, w);
            }
        }

        /// <summary>Sends ENVCHANGE database after USE.</summary>
        public void DatabaseChanged(TokenWriter w, string oldDb)
        {
            w.EnvChange(1, Database, oldDb);
            w.Message(false, 5701, 2, 0, $"Changed database context to '{Database}'.", Server.ServerName, "", 1);
        }

        /// <summary>KILL: the connection is closed under the client.</summary>
        public void Kill()
        {
            try { Client.Client.Shutdown(SocketShutdown.Both); } catch { }
            try { Client.Close(); } catch { }
        }
    }
}
