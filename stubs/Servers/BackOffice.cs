// The back office's data for the stand-ins: an SQLite database (Mono.Data.Sqlite) in the back end's
// folder, made afresh at each start. The back-end stand-in keeps its orders in Orders and
// Order_Items; the SQL Server stand-in serves these and the back office's other tables, whose
// start-up rows come from backoffice.xml (an element a row, named after its table, an attribute a
// column).
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Servers
{
    public class BackOffice
    {
        private readonly SqliteConnection db;

        public BackOffice(string file, string dataFile)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            if (File.Exists(file)) File.Delete(file);
            db = new SqliteConnection("Data Source=" + file + ";Version=3;");
            db.Open();
            Execute("CREATE TABLE Orders (OrderID INTEGER PRIMARY KEY, CustomerID INTEGER, ProductID INTEGER, ServiceID INTEGER, PickupID TEXT, " +
                "SessionToken TEXT, ProcessType TEXT, Filename TEXT, ProcessingStatus TEXT, PercentComplete INTEGER, Processed TEXT, " +
                "FileUploaded TEXT, Accepted TEXT, FinalProcess TEXT, Processor TEXT, Mailmark TEXT, ManifestID INTEGER, ItemCount INTEGER, " +
                "UnmatchedItems INTEGER, StraightLineTotal REAL, PostcodeLevel REAL, DpsLevel REAL, SelectionCount INTEGER)");
            Execute("CREATE TABLE Order_Items (OrderID INTEGER, OrderKey TEXT, ValueText TEXT)");
            Execute("CREATE TABLE Customers (CustomerID INTEGER PRIMARY KEY, CustomerName TEXT, Email TEXT)");
            Execute("CREATE TABLE CustomerAccounts (CustomerID INTEGER, AccountType TEXT, AccountTypeValue TEXT, Suspended TEXT)");
            Execute("CREATE TABLE CustomerParameters (CustomerID INTEGER, ParameterGroup TEXT, ParameterName TEXT, ParameterValue TEXT)");
            Execute("CREATE TABLE SystemParameters (ID TEXT PRIMARY KEY, ParameterText TEXT)");
            Execute("CREATE TABLE Products (ProductID INTEGER PRIMARY KEY, Name TEXT, MinimumPrice REAL, Price REAL, Unit REAL)");
            Execute("CREATE TABLE Invoices (InvoiceID INTEGER PRIMARY KEY, OrderID INTEGER, RecipientNameAddress TEXT, OrderReference TEXT, PaymentTerms TEXT, " +
                "InvoiceDate DATETIME, PdfOutputFile TEXT, PdfOutputFolder TEXT, InvoiceFileName TEXT, TotalNet REAL, TotalVAT REAL, InvoiceTotal REAL, Printed TEXT)");
            Execute("CREATE TABLE InvoiceLines (InvoiceID INTEGER, Description TEXT, Quantity TEXT, UnitPrice TEXT, Total TEXT, VAT TEXT)");
            Execute("CREATE TABLE Dsa_UKMail_Services (ServiceCode INTEGER PRIMARY KEY, Machineable TEXT)");
            Execute("CREATE TABLE Schedule (ScheduleID INTEGER PRIMARY KEY, RunCommand TEXT, IntervalText TEXT, Interval SMALLINT, NextRun DATETIME, LastRun DATETIME, Status TEXT)");
            foreach (XElement row in XDocument.Load(dataFile).Root.Elements())
            {
                string[] columns = row.Attributes().Select(a => a.Name.LocalName).ToArray();
                Execute(string.Format("INSERT INTO [{0}] ([{1}]) VALUES ({2})", row.Name.LocalName, string.Join("], [", columns), string.Join(", ", columns.Select(c => "?"))),
                    row.Attributes().Select(a => (object)a.Value).ToArray());
            }
        }

        /// <summary>A query's rows with its columns' types.</summary>
        public DataTable Table(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            lock (db)
            {
                using (SqliteCommand command = Command(sql, values))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
            }
            return table;
        }

        /// <summary>Writes a copy of the database to file.</summary>
        public void Backup(string file)
        {
            if (File.Exists(file)) File.Delete(file);
            // VACUUM INTO is how SQLite copies a live database to a file, where SQL Server would
            // use BACKUP DATABASE. SQLite fails the command if the target file already exists and
            // is not empty, so any earlier copy is deleted first.
            Execute("VACUUM INTO ?", file);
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
                // last_insert_rowid() is SQLite's, where SQL Server would give the new key with
                // SCOPE_IDENTITY(). In tables declared with an INTEGER PRIMARY KEY, such as
                // Orders, the rowid is that key, so the value returned is the new OrderID.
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
