// Stand-in for the back office's SQL Server (GeneralDB and Schedule, connection string
// ConnectionString_MSO in MSO_Parameters.XML): a plain TDS 7.4 server on 127.0.0.1:8735, not rebuilt
// beyond what the program sends. PRELOGIN is answered without encryption, any LOGIN7 is accepted,
// and RPC calls of the stored procedures the code calls by name run over the back office's tables
// in SQLite (BackOffice), answered with result sets of the columns the code reads. Anything else
// gets an error.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace Servers
{
    public class SqlServer
    {
        private static readonly byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private readonly BackOffice backOffice;
        private readonly TcpListener listener;

        public SqlServer(BackOffice backOffice, int port)
        {
            this.backOffice = backOffice;
            listener = new TcpListener(IPAddress.Loopback, port);
            // The server's backup folders.
            foreach (DataRow folder in backOffice.Table("SELECT ParameterText FROM SystemParameters WHERE ID IN ('Path_Sql_Backup', 'Path_Sql_Backup_Archive')").Rows)
            {
                Directory.CreateDirectory(folder[0].ToString());
            }
        }

        public void Start()
        {
            Program.Serve(listener, Session);
        }

        public void Stop()
        {
            listener.Stop();
        }

        #region Session

        private void Session(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                int packetSize = 4096;
                string database = "";
                try
                {
                    byte type, status;
                    byte[] payload;
                    while (ReadMessage(stream, out type, out status, out payload))
                    {
                        Tokens reply = new Tokens();
                        // The reset-connection flag is only acknowledged with an ENVCHANGE; no
                        // session state is cleared, unlike a real server, which resets the session
                        // before running the request.
                        if ((status & 0x08) != 0) reply.EnvChange(18, "", "");
                        if (type == 0x12) reply = PreLogin();
                        else if (type == 0x10)
                        {
                            // No user name or password is checked, and the database named in the
                            // login is taken as is without checking that it exists, where a real
                            // server would fail the login.
                            packetSize = BitConverter.ToInt32(payload, 8);
                            database = LoginString(payload, 68);
                            reply.EnvChange(1, database, "");
                            reply.EnvChange(4, packetSize.ToString(), packetSize.ToString());
                            reply.CollationChange(collation);
                            reply.LoginAck();
                            reply.Done(0xFD, 0, 0, 0);
                        }
                        else if (type == 0x03) Rpc(payload, database, reply);
                        else if (type == 0x06) reply.Done(0xFD, 0x0020, 0, 0);
                        else
                        {
                            // SQL batches and every other message type fail with error 2812
                            // instead of running, unlike a real server.
                            reply.Error(2812, "The stand-in runs stored procedures only");
                            reply.Done(0xFD, 0x0002, 0, 0);
                        }
                        Send(stream, reply.ToArray(), packetSize);
                    }
                }
                catch (IOException) { }
            }
        }

        /// <summary>Reads one message (its packets up to end of message).</summary>
        private static bool ReadMessage(Stream stream, out byte type, out byte status, out byte[] payload)
        {
            MemoryStream data = new MemoryStream();
            type = 0;
            status = 0;
            payload = null;
            byte[] header = new byte[8];
            do
            {
                if (!ReadFully(stream, header, 8)) return false;
                type = header[0];
                status |= header[1];
                int length = (header[2] << 8) | header[3];
                byte[] body = new byte[length - 8];
                if (!ReadFully(stream, body, body.Length)) return false;
                data.Write(body, 0, body.Length);
            }
            while ((header[1] & 0x01) == 0);
            payload = data.ToArray();
            return true;
        }

        private static bool ReadFully(Stream stream, byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        /// <summary>Sends a reply as tabular-result packets of at most packetSize bytes.</summary>
        private static void Send(Stream stream, byte[] data, int packetSize)
        {
            int offset = 0;
            byte id = 1;
            do
            {
                int count = Math.Min(packetSize - 8, data.Length - offset);
                bool last = offset + count >= data.Length;
                int length = count + 8;
                // The session id in every packet header is fixed at 51 for all connections, where
                // a real server gives each session its own.
                byte[] header = { 0x04, (byte)(last ? 0x01 : 0x00), (byte)(length >> 8), (byte)length, 0x00, 0x33, id++, 0x00 };
                stream.Write(header, 0, 8);
                stream.Write(data, offset, count);
                offset += count;
            }
            while (offset < data.Length);
            stream.Flush();
        }

        /// <summary>The pre-login answer: a version, no encryption, no MARS.</summary>
        private static Tokens PreLogin()
        {
            Tokens t = new Tokens();
            byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[0], new byte[] { 0x00 } };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                t.Bytes((byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length);
                offset += options[i].Length;
            }
            t.Bytes(0xFF);
            foreach (byte[] option in options) t.Bytes(option);
            return t;
        }

        /// <summary>A string of LOGIN7 from its offset and length at position.</summary>
        private static string LoginString(byte[] login, int position)
        {
            int offset = BitConverter.ToUInt16(login, position);
            int length = BitConverter.ToUInt16(login, position + 2);
            return Encoding.Unicode.GetString(login, offset, length * 2);
        }

        #endregion

        #region Stored procedures

        private void Rpc(byte[] payload, string database, Tokens reply)
        {
            string procedure;
            Dictionary<string, object> p = ReadRpc(payload, out procedure);
            try
            {
                switch (procedure)
                {
                    case "spOrder_Item_Save":
                        int saved = backOffice.Execute("UPDATE Order_Items SET ValueText = ? WHERE OrderID = ? AND OrderKey = ?", p["ValueText"], p["OrderID"], p["OrderKey"]);
                        if (saved == 0) saved = backOffice.Execute("INSERT INTO Order_Items (OrderID, OrderKey, ValueText) VALUES (?, ?, ?)", p["OrderID"], p["OrderKey"], p["ValueText"]);
                        reply.Done(0xFF, 0x0011, 0xC3, saved);
                        break;
                    case "spOrder_Item_Get":
                        reply.Table(backOffice.Table("SELECT ValueText FROM Order_Items WHERE OrderID = ? AND OrderKey = ?", p["OrderID"], p["OrderKey"]));
                        break;
                    case "spLookup_Select":
                        // The criteria are the caller's SQL, run as they come.
                        reply.Table(backOffice.Table(string.Format("SELECT [{0}] FROM [{1}] WHERE {2}", Name(p["FieldName"]), Name(p["TableName"]), p["Criteria"])));
                        break;
                    case "spLookup_Save_String":
                        // The value is an SQL literal of the caller's ('K', 90).
                        int updated = backOffice.Execute(string.Format("UPDATE [{0}] SET [{1}] = {2} WHERE {3}", Name(p["TableName"]), Name(p["FieldName"]), p["Value"], p["Criteria"]));
                        reply.Done(0xFF, 0x0011, 0xC5, updated);
                        break;
                    case "spParameter_Select":
                        reply.Table(backOffice.Table("SELECT ParameterText FROM SystemParameters WHERE ID = ?", p["pid"]));
                        break;
                    case "spCustomer_Parameters_Select":
                        reply.Table(backOffice.Table("SELECT ParameterGroup, ParameterName, ParameterValue FROM CustomerParameters WHERE CustomerID = ?", p["CustomerID"]));
                        break;
                    case "spSchedule_Select":
                        reply.Table(backOffice.Table("SELECT ScheduleID, RunCommand, IntervalText, Interval, NextRun FROM Schedule ORDER BY ScheduleID"));
                        break;
                    case "spSchedule_NextRun_Save":
                        reply.Done(0xFF, 0x0011, 0xC5, backOffice.Execute("UPDATE Schedule SET NextRun = ? WHERE ScheduleID = ?", p["nextRun"], p["id"]));
                        break;
                    case "spSchedule_Status_Save":
                        reply.Done(0xFF, 0x0011, 0xC5, backOffice.Execute("UPDATE Schedule SET Status = ?, LastRun = ? WHERE ScheduleID = ?", p["status"], DateTime.Now, p["id"]));
                        break;
                    case "zzBackup":
                        // The database of the connection, as <database>_<weekday 1-7>.bak in Path_Sql_Backup.
                        string folder = backOffice.Table("SELECT ParameterText FROM SystemParameters WHERE ID = 'Path_Sql_Backup'").Rows[0][0].ToString();
                        backOffice.Backup(Path.Combine(folder, string.Format("{0}_{1}.bak", database, (int)DateTime.Now.DayOfWeek + 1)));
                        reply.Done(0xFF, 0x0001, 0xE0, 0);
                        break;
                    default:
                        reply.Error(2812, string.Format("Could not find stored procedure '{0}'.", procedure));
                        reply.Done(0xFE, 0x0002, 0, 0);
                        return;
                }
            }
            catch (Exception ex)
            {
                // Failures, including a parameter the procedure needs but the call lacks, come
                // back as error 50000 with the .NET message rather than the number a real server
                // would raise.
                reply.Error(50000, ex.Message);
                reply.Done(0xFE, 0x0002, 0, 0);
                return;
            }
            // The return status is always 0 here, whatever the procedure did.
            reply.ReturnStatus(0);
            reply.Done(0xFE, 0x0000, 0, 0);
        }

        /// <summary>A table or column name as the procedures take it: letters, digits and _ only.</summary>
        private static string Name(object name)
        {
            string s = Convert.ToString(name);
            if (!Regex.IsMatch(s, "^[A-Za-z_][A-Za-z0-9_]*$")) throw new ArgumentException("Invalid name " + s);
            return s;
        }

        /// <summary>The procedure name and the named parameters (without @) of an RPC request.</summary>
        private static Dictionary<string, object> ReadRpc(byte[] b, out string procedure)
        {
            int pos = BitConverter.ToInt32(b, 0);
            int nameLength = BitConverter.ToUInt16(b, pos);
            pos += 2;
            // 0xFFFF: a system procedure by number, none of which the stand-in runs.
            if (nameLength == 0xFFFF)
            {
                procedure = "#" + BitConverter.ToUInt16(b, pos);
                return new Dictionary<string, object>();
            }
            procedure = Encoding.Unicode.GetString(b, pos, nameLength * 2);
            pos += nameLength * 2 + 2;
            Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            while (pos < b.Length)
            {
                int n = b[pos++];
                string name = Encoding.Unicode.GetString(b, pos, n * 2).TrimStart('@');
                pos += n * 2 + 1;
                parameters[name] = ReadValue(b, ref pos);
            }
            return parameters;
        }

        private static object ReadValue(byte[] b, ref int pos)
        {
            byte type = b[pos++];
            if (type == 0xE7 || type == 0xA7)
            {
                int max = BitConverter.ToUInt16(b, pos);
                pos += 2 + 5;
                // The five collation bytes skipped above are ignored, so varchar text is decoded
                // with the machine's default code page, not the code page of the collation the
                // client sent.
                Encoding encoding = type == 0xE7 ? Encoding.Unicode : Encoding.Default;
                if (max == 0xFFFF)
                {
                    // Partly length-prefixed: a total length, then chunks up to a zero-length one.
                    long total = BitConverter.ToInt64(b, pos);
                    pos += 8;
                    if (total == -1) return DBNull.Value;
                    MemoryStream chunks = new MemoryStream();
                    int chunk;
                    while ((chunk = BitConverter.ToInt32(b, pos)) > 0)
                    {
                        chunks.Write(b, pos + 4, chunk);
                        pos += 4 + chunk;
                    }
                    pos += 4;
                    return encoding.GetString(chunks.ToArray());
                }
                int length = BitConverter.ToUInt16(b, pos);
                pos += 2;
                if (length == 0xFFFF) return DBNull.Value;
                string s = encoding.GetString(b, pos, length);
                pos += length;
                return s;
            }
            // The nullable fixed types: a maximum length, then a length and the value.
            pos++;
            int size = b[pos++];
            int at = pos;
            pos += size;
            if (size == 0) return DBNull.Value;
            switch (type)
            {
                case 0x26:
                    return size == 1 ? b[at] : size == 2 ? BitConverter.ToInt16(b, at) : size == 4 ? (object)BitConverter.ToInt32(b, at) : BitConverter.ToInt64(b, at);
                case 0x6D:
                    return size == 4 ? BitConverter.ToSingle(b, at) : BitConverter.ToDouble(b, at);
                case 0x6F:
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, at)).AddMilliseconds(BitConverter.ToUInt32(b, at + 4) / 0.3);
                case 0x68:
                    return b[at] != 0;
                default:
                    // Other parameter types, such as decimal, uniqueidentifier or varbinary, are
                    // not read by this stub, where a real server accepts them.
                    throw new NotSupportedException("Parameter type " + type);
            }
        }

        #endregion

        /// <summary>The tokens of a reply.</summary>
        private class Tokens
        {
            private readonly MemoryStream data = new MemoryStream();
            private readonly BinaryWriter w;

            public Tokens()
            {
                w = new BinaryWriter(data, Encoding.Unicode);
            }

            public byte[] ToArray()
            {
                return data.ToArray();
            }

            public void Bytes(params byte[] bytes)
            {
                w.Write(bytes);
            }

            private void BVarChar(string s)
            {
                w.Write((byte)s.Length);
                w.Write(Encoding.Unicode.GetBytes(s));
            }

            private void UsVarChar(string s)
            {
                w.Write((ushort)s.Length);
                w.Write(Encoding.Unicode.GetBytes(s));
            }

            public void EnvChange(byte type, string newValue, string oldValue)
            {
                w.Write((byte)0xE3);
                w.Write((ushort)(3 + 2 * (newValue.Length + oldValue.Length)));
                w.Write(type);
                BVarChar(newValue);
                BVarChar(oldValue);
            }

            public void CollationChange(byte[] value)
            {
                w.Write((byte)0xE3);
                w.Write((ushort)(3 + value.Length));
                w.Write((byte)7);
                w.Write((byte)value.Length);
                w.Write(value);
                w.Write((byte)0);
            }

            public void LoginAck()
            {
                string name = "Stand-in SQL Server";
                w.Write((byte)0xAD);
                w.Write((ushort)(1 + 4 + 1 + 2 * name.Length + 4));
                w.Write((byte)1);
                w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                BVarChar(name);
                w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            }

            public void Error(int number, string message)
            {
                string server = "127.0.0.1";
                w.Write((byte)0xAA);
                w.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4));
                w.Write(number);
                w.Write((byte)1);
                w.Write((byte)16);
                UsVarChar(message);
                BVarChar(server);
                BVarChar("");
                w.Write(0);
            }

            public void ReturnStatus(int value)
            {
                w.Write((byte)0x79);
                w.Write(value);
            }

            public void Done(byte token, ushort status, ushort command, long count)
            {
                w.Write(token);
                w.Write(status);
                w.Write(command);
                w.Write(count);
            }

            /// <summary>
            /// A result set: strings as nvarchar, whole numbers as int of their size, other numbers
            /// as float, dates as datetime.
            /// </summary>
            public void Table(DataTable table)
            {
                w.Write((byte)0x81);
                w.Write((ushort)table.Columns.Count);
                foreach (DataColumn column in table.Columns)
                {
                    w.Write(0);
                    w.Write((ushort)0x0001);
                    Type type = column.DataType;
                    // Decimal columns go out as float, so values can lose precision, where a real
                    // server would send a decimal column.
                    if (type == typeof(long) || type == typeof(int) || type == typeof(short) || type == typeof(byte)) Bytes(0x26, (byte)Size(type));
                    else if (type == typeof(double) || type == typeof(float) || type == typeof(decimal)) Bytes(0x6D, 8);
                    else if (type == typeof(DateTime)) Bytes(0x6F, 8);
                    else
                    {
                        w.Write((byte)0xE7);
                        w.Write((ushort)8000);
                        w.Write(collation);
                    }
                    BVarChar(column.ColumnName);
                }
                foreach (DataRow row in table.Rows)
                {
                    w.Write((byte)0xD1);
                    foreach (DataColumn column in table.Columns)
                    {
                        object value = row[column];
                        Type type = column.DataType;
                        if (type == typeof(long) || type == typeof(int) || type == typeof(short) || type == typeof(byte))
                        {
                            if (value == DBNull.Value) { w.Write((byte)0); continue; }
                            w.Write((byte)Size(type));
                            long n = Convert.ToInt64(value);
                            if (type == typeof(long)) w.Write(n);
                            else if (type == typeof(int)) w.Write((int)n);
                            else if (type == typeof(short)) w.Write((short)n);
                            else w.Write((byte)n);
                        }
                        else if (type == typeof(double) || type == typeof(float) || type == typeof(decimal))
                        {
                            if (value == DBNull.Value) { w.Write((byte)0); continue; }
                            w.Write((byte)8);
                            w.Write(Convert.ToDouble(value));
                        }
                        else if (type == typeof(DateTime))
                        {
                            if (value == DBNull.Value) { w.Write((byte)0); continue; }
                            DateTime d = (DateTime)value;
                            w.Write((byte)8);
                            w.Write((d.Date - new DateTime(1900, 1, 1)).Days);
                            w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                        }
                        else
                        {
                            if (value == DBNull.Value) { w.Write((ushort)0xFFFF); continue; }
                            byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value));
                            w.Write((ushort)text.Length);
                            w.Write(text);
                        }
                    }
                }
                Done(0xFF, 0x0011, 0xC1, table.Rows.Count);
            }

            private static int Size(Type type)
            {
                return type == typeof(long) ? 8 : type == typeof(int) ? 4 : type == typeof(short) ? 2 : 1;
            }
        }
    }
}
