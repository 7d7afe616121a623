// The back office's data for the stand-ins: an SQLite database (Mono.Data.Sqlite) in files/, made
// afresh at each start. The back-end stand-in keeps its orders in Orders and Order_Items.
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.IO;

namespace Servers
{
    public class BackOffice
    {
        private readonly SqliteConnection db;

        public BackOffice(string file)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            if (File.Exists(file)) File.Delete(file);
            db = new SqliteConnection("Data Source=" + file + ";Version=3;");
            db.Open();
            Execute("CREATE TABLE Orders (OrderID INTEGER PRIMARY KEY, CustomerID INTEGER, ProductID INTEGER, ServiceID INTEGER, PickupID TEXT, " +
                "SessionToken TEXT, ProcessType TEXT, Filename TEXT, ProcessingStatus TEXT, PercentComplete INTEGER, Processed TEXT, " +
                "FileUploaded TEXT, Accepted TEXT, FinalProcess TEXT, Processor TEXT)");
            Execute("CREATE TABLE Order_Items (OrderID INTEGER, OrderKey TEXT, ValueText TEXT)");
        }

        /// <summary>Runs sql with the values bound to its "?" marks in order.</summary>
        public int Execute(string sql, params object[] values)
        {
            lock (db)
            {
                using (SqliteCommand command = Command(sql, values))
                {
                    return command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>The rows of a query, each a dictionary by column name (any case).</summary>
        public List<Dictionary<string, object>> Query(string sql, params object[] values)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            lock (db)
            {
                using (SqliteCommand command = Command(sql, values))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        for (int i = 0; i < reader.FieldCount; i++) row[reader.GetName(i)] = reader.GetValue(i);
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        /// <summary>Inserts a row and returns its rowid.</summary>
        public long Insert(string sql, params object[] values)
        {
            lock (db)
            {
                Execute(sql, values);
                return (long)Query("SELECT last_insert_rowid() AS ID")[0]["ID"];
            }
        }

        private SqliteCommand Command(string sql, object[] values)
        {
            SqliteCommand command = new SqliteCommand(sql, db);
            foreach (object value in values) command.Parameters.Add(new SqliteParameter { Value = value ?? DBNull.Value });
            return command;
        }
    }
}
