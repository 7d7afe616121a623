// Stands in for the Access database engine (the ACE OLE DB provider behind System.Data.OleDb), which
// Mono does not implement. Only the members the program calls (AccessDb, Pif, ForwardCalendar). It is
// compiled into the program's own build, so that these types take the place of System.Data's
// (CS0436), and hands the work to SQLite through Mono.Data.Sqlite: a .accdb file is an SQLite
// database here. As OleDb does, "?" parameters are bound by position whatever names they are given,
// and a reader's column is found by its name in any case.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        /// <summary>
        /// connectionString is an OLE DB one; its Data Source names the database file.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            string file = "";
            foreach (string part in connectionString.Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals > 0 && part.Substring(0, equals).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    file = part.Substring(equals + 1).Trim();
                }
            }
            // SQLite opens the file itself, so the path takes this system's separators.
            file = file.Replace('\\', Path.DirectorySeparatorChar);
            Sqlite = new SqliteConnection("Data Source=" + file + ";Version=3;");
        }

        public ConnectionState State
        {
            get { return Sqlite.State; }
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Sqlite.BeginTransaction());
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    public class OleDbTransaction
    {
        internal readonly SqliteTransaction Sqlite;

        internal OleDbTransaction(SqliteTransaction transaction)
        {
            Sqlite = transaction;
        }

        public void Commit()
        {
            Sqlite.Commit();
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        /// <summary>
        /// The name is not kept: values are bound to the "?" marks in the order they are added.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }

        public void Clear()
        {
            Values.Clear();
        }
    }

    public class OleDbCommand : IDisposable
    {
        public string CommandText = "";
        public OleDbConnection Connection;
        public OleDbTransaction Transaction;
        public OleDbParameterCollection Parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        private SqliteCommand build()
        {
            SqliteCommand command = new SqliteCommand(CommandText, Connection.Sqlite);
            if (Transaction != null) command.Transaction = Transaction.Sqlite;
            foreach (object value in Parameters.Values)
            {
                command.Parameters.Add(new SqliteParameter { Value = value ?? DBNull.Value });
            }
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = build())
            {
                return command.ExecuteNonQuery();
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(build().ExecuteReader(behavior));
        }

        public void Dispose()
        {
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;
        private readonly Dictionary<string, int> ordinals = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
            for (int i = 0; i < reader.FieldCount; i++)
            {
                ordinals[reader.GetName(i)] = i;
            }
        }

        public object this[string name]
        {
            get { return reader.GetValue(ordinals[name]); }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Close()
        {
            reader.Close();
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
