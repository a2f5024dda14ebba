// Local stand-in for Microsoft SQL Server, which this machine lacks. Each database is a SQLite file <name>.db in the
// folder it is given. It answers the SQL Server Browser request (UDP) with its one instance, and speaks the part of
// TDS 7.4 that System.Data.SqlClient needs for the program's look-ups: PRELOGIN (no encryption), LOGIN7 (any user;
// the login's database must be a file of the folder, or master) and SQL batches. A batch is run as it is on the SQLite
// file of the login's database (SQLite reads [names] as SQL Server does); sys.databases lists the files. Result
// columns go back as INT, DATETIME or NVARCHAR; a SQLite error goes back as a SQL Server error.
// Usage: sqlserver <folder> <tcp port> <udp port>   (listens on every local address)
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

static class Program
{
    static readonly byte[] PreLoginAnswer =
    {
        0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF,
        11, 0, 0x08, 0x34, 0, 0, // version 11.0.2100
        2,                       // encryption not supported
        0,                       // instance matched
        0                        // no MARS
    };

    static string folder;

    static void Main(string[] args)
    {
        folder = Path.GetFullPath(args[0]);
        TcpListener listener = new TcpListener(IPAddress.Any, int.Parse(args[1]));
        listener.Start();
        UdpClient browser = new UdpClient(new IPEndPoint(IPAddress.Any, int.Parse(args[2])));
        new Thread(() => Browse(browser, args[1])) { IsBackground = true }.Start();
        Console.WriteLine("SQL Server stand-in serving {0} on 127.0.0.1,{1} (browser on UDP port {2})", folder, args[1], args[2]);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    // Every browser request gets the instance list (SVR_RESP)
    static void Browse(UdpClient browser, string port)
    {
        byte[] list = Encoding.ASCII.GetBytes("ServerName;" + Environment.MachineName + ";InstanceName;MSSQLSERVER;IsClustered;No;Version;11.0.2100.60;tcp;" + port + ";;");
        byte[] answer = new byte[3 + list.Length];
        answer[0] = 5;
        answer[1] = (byte)list.Length;
        answer[2] = (byte)(list.Length >> 8);
        list.CopyTo(answer, 3);
        while (true)
        {
            IPEndPoint sender = null;
            browser.Receive(ref sender);
            browser.Send(answer, answer.Length, sender);
        }
    }

    static void Serve(TcpClient client)
    {
        SqliteConnection database = null;
        try
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                byte type;
                byte[] message;
                while ((message = Read(stream, out type)) != null)
                {
                    if (type == 0x12)
                        Send(stream, PreLoginAnswer);
                    else if (type == 0x10)
                        Send(stream, Login(message, out database));
                    else if (type == 0x01)
                        Send(stream, Batch(database, message));
                }
            }
        }
        catch (IOException)
        {
        }
        finally
        {
            database?.Dispose();
        }
    }

    // One message, which may span several packets
    static byte[] Read(Stream stream, out byte type)
    {
        MemoryStream message = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        do
        {
            if (!ReadFully(stream, header))
                return null;
            byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadFully(stream, body))
                return null;
            message.Write(body, 0, body.Length);
        } while ((header[1] & 1) == 0);
        type = header[0];
        return message.ToArray();
    }

    static bool ReadFully(Stream stream, byte[] buffer)
    {
        for (int read = 0, n; read < buffer.Length; read += n)
            if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0)
                return false;
        return true;
    }

    // A reply in packets of at most 4096 bytes, the size before and after login
    static void Send(Stream stream, byte[] message)
    {
        byte id = 1;
        int offset = 0;
        do
        {
            int length = Math.Min(4088, message.Length - offset);
            bool last = offset + length == message.Length;
            stream.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, id++, 0 }, 0, 8);
            stream.Write(message, offset, length);
            offset += length;
        } while (offset < message.Length);
    }

    static byte[] Login(byte[] login, out SqliteConnection database)
    {
        string user = LoginText(login, 40);
        string name = LoginText(login, 68);
        if (name == "")
            name = "master";
        database = Open(name);
        MemoryStream answer = new MemoryStream();
        BinaryWriter w = new BinaryWriter(answer);
        if (database == null)
        {
            Error(w, 4060, 11, string.Format("Cannot open database \"{0}\" requested by the login. The login failed.", name));
            Error(w, 18456, 14, string.Format("Login failed for user '{0}'.", user));
            Done(w, 2, 0);
        }
        else
        {
            Token(w, 0xE3, t => { t.Write((byte)1); BVarChar(t, name); BVarChar(t, "master"); });
            Token(w, 0xAD, t => { t.Write((byte)1); t.Write(new byte[] { 0x74, 0, 0, 4 }); BVarChar(t, "Microsoft SQL Server"); t.Write(new byte[] { 11, 0, 0x08, 0x34 }); });
            Done(w, 0, 0);
        }
        return answer.ToArray();
    }

    static string LoginText(byte[] login, int field)
    {
        return Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, field), BitConverter.ToUInt16(login, field + 2) * 2);
    }

    // The database's file (master may have none) with the schema sys holding the table databases
    static SqliteConnection Open(string name)
    {
        string file = Path.Combine(folder, name + ".db");
        if (!File.Exists(file) && !name.Equals("master", StringComparison.OrdinalIgnoreCase))
            return null;
        SqliteConnection connection = new SqliteConnection("Data Source=" + (File.Exists(file) ? file : ":memory:"));
        connection.Open();
        new SqliteCommand("ATTACH ':memory:' AS sys; CREATE TABLE sys.databases (name NVARCHAR)", connection).ExecuteNonQuery();
        foreach (string database in Directory.GetFiles(folder, "*.db"))
        {
            SqliteCommand insert = new SqliteCommand("INSERT INTO sys.databases VALUES (@name)", connection);
            insert.Parameters.AddWithValue("@name", Path.GetFileNameWithoutExtension(database));
            insert.ExecuteNonQuery();
        }
        return connection;
    }

    static byte[] Batch(SqliteConnection database, byte[] batch)
    {
        int headers = BitConverter.ToInt32(batch, 0);
        string sql = Encoding.Unicode.GetString(batch, headers, batch.Length - headers);
        MemoryStream answer = new MemoryStream();
        BinaryWriter w = new BinaryWriter(answer);
        try
        {
            using (SqliteCommand command = new SqliteCommand(sql, database))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                long rows = 0;
                if (reader.FieldCount > 0)
                {
                    Type[] types = new Type[reader.FieldCount];
                    w.Write((byte)0x81);
                    w.Write((ushort)types.Length);
                    for (int i = 0; i < types.Length; i++)
                    {
                        types[i] = reader.GetFieldType(i);
                        w.Write(0);
                        w.Write((ushort)1);
                        if (types[i] == typeof(int))
                            w.Write(new byte[] { 0x26, 4 });
                        else if (types[i] == typeof(DateTime))
                            w.Write(new byte[] { 0x6F, 8 });
                        else
                            w.Write(new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
                        BVarChar(w, reader.GetName(i));
                    }
                    for (; reader.Read(); rows++)
                    {
                        w.Write((byte)0xD1);
                        for (int i = 0; i < types.Length; i++)
                            Value(w, types[i], reader.IsDBNull(i) ? null : reader.GetValue(i));
                    }
                }
                Done(w, 0x10, rows);
            }
        }
        catch (SqliteException e)
        {
            Error(w, 50000, 16, e.Message);
            Done(w, 2, 0);
        }
        return answer.ToArray();
    }

    static void Value(BinaryWriter w, Type type, object value)
    {
        if (type == typeof(int) || type == typeof(DateTime))
        {
            w.Write((byte)(value == null ? 0 : type == typeof(int) ? 4 : 8));
            if (value == null)
                return;
            if (type == typeof(int))
                w.Write(Convert.ToInt32(value));
            else
            {
                DateTime date = Convert.ToDateTime(value);
                w.Write((date.Date - new DateTime(1900, 1, 1)).Days);
                w.Write((int)(date.TimeOfDay.Ticks * 300 / TimeSpan.TicksPerSecond));
            }
        }
        else if (value == null)
            w.Write((ushort)0xFFFF);
        else
        {
            byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value));
            w.Write((ushort)text.Length);
            w.Write(text);
        }
    }

    static void Token(BinaryWriter w, byte token, Action<BinaryWriter> write)
    {
        MemoryStream body = new MemoryStream();
        write(new BinaryWriter(body));
        w.Write(token);
        w.Write((ushort)body.Length);
        w.Write(body.ToArray());
    }

    static void Error(BinaryWriter w, int number, byte severity, string message)
    {
        Token(w, 0xAA, t =>
        {
            t.Write(number);
            t.Write((byte)1);
            t.Write(severity);
            t.Write((ushort)message.Length);
            t.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(t, "sqlserver");
            BVarChar(t, "");
            t.Write(1);
        });
    }

    static void Done(BinaryWriter w, ushort status, long rows)
    {
        w.Write((byte)0xFD);
        w.Write(status);
        w.Write((ushort)0xC1);
        w.Write(rows);
    }

    static void BVarChar(BinaryWriter w, string text)
    {
        w.Write((byte)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
    }
}
