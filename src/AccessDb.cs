using System.Data.OleDb;
using System;

//To use Microsoft.ACE.OLEDB.12.0 in Windows Server 2008, download it at...
//... https://www.microsoft.com/en-us/download/confirmation.aspx?id=13255

namespace IxleLix
{
    /// <summary>
    /// Class to help call the functions and queries needed to work with Access Databases (Microsoft.ACE.OLEDB.12.0 is required)
    /// </summary>
    internal class AccessDb
    {
        public string ConnectionString = "";

        /// <summary>
        /// To use Microsoft.ACE.OLEDB.12.0 in Windows Server 2008, download it at...
        /// https://www.microsoft.com/en-us/download/confirmation.aspx?id=13255
        /// </summary>
        /// <param name="accessDatabaseFilename"></param>
        /// <param name="exclusive"></param>
        public AccessDb(string accessDatabaseFilename, bool exclusive)
        {
            if (exclusive)
            {
                // Mode=12 is Share Deny Read Write, so other processes cannot open the database
                // while this connection is open.
                ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Mode=12;Data Source={0};Persist Security Info=False;", accessDatabaseFilename);
            }
            else
            {
                ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Persist Security Info=False;", accessDatabaseFilename);
            }
        }

        /// <summary>
        /// Get the OleDbConnection object
        /// </summary>
        /// <returns>Returns the default sql data connection object.</returns>
        public OleDbConnection GetConnection()
        {
            // Returns null when the connection object cannot be built; the exception text is
            // computed and discarded, so callers must check for null.
            OleDbConnection conn = null;
            try
            {
                conn = new OleDbConnection(this.ConnectionString);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return conn;
        }

        /// <summary>
        /// Get data reader by command text.
        /// </summary>
        /// <param name="sql">sql select query.</param>
        /// <returns>Returns  data reader.</returns>
        public OleDbDataReader GetDataReaderSQL(string sql)
        {
            // Callers get null on any failure, including a bad path, a missing ACE provider or
            // invalid SQL.
            OleDbDataReader res = null;
            OleDbConnection conn = null;
            try
            {
                // The connection is not disposed here because the reader still needs it open after
                // this method returns.
                conn = new OleDbConnection(this.ConnectionString);
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                conn.Open();
                // CloseConnection ties the connection's lifetime to the reader, so disposing or
                // closing the returned reader is the only thing that closes the connection.
                res = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                ex.ToString();
                if (conn != null)
                {
                    conn.Dispose();
                }
            } 
            return res;
        }
    }
}
