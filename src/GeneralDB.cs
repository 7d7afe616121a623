/*
 * Static helpers that run SQL Server stored procedures and text commands and hand back readers,
 * data sets, single string values or success flags. Every database method builds its own
 * SqlConnection from the shared static ConnectionString, so that field must be set first, for
 * example by SetDefaultConnectionString. Readers are returned with
 * CommandBehavior.CloseConnection, so closing the reader also closes its connection. The lookup
 * helpers read only the first row and return an empty string when there is none. The write helpers
 * catch every exception and either return nothing or return false. Parameters go through the
 * AddSQLParameter overloads, which pick the SQL type from the C# argument type.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Web.Script.Serialization;

namespace IxleLix
{
    class GeneralDB
    {
        /// <summary>
        /// GetAnnouncement puts the member name, not its number, into its criteria, so renaming a
        /// member changes the column that is filtered.
        /// </summary>
        public enum AnnouncementPage
        {
            Index = 0,
            Basket = 1,
            Contacts = 2
        }

        static SqlConnection myConnection = null;
        /// <summary>
        /// Read by every database method in this class at the moment it creates its connection, so
        /// a new value applies only to calls made after it is assigned.
        /// </summary>
        public static string ConnectionString = "";

        public GeneralDB()
        {
        }

        /// <summary>
        /// Overwrites the shared connection string with the string that Hlp.Parameters.GetItemValue
        /// returns for these three keys.
        /// </summary>
        public static void SetDefaultConnectionString()
        {
            ConnectionString = Hlp.Parameters.GetItemValue("Processor", "Schedule", "ConnectionString_MSO");
        }

        /// <summary>
        /// Runs raw SQL text; the caller must close or dispose the returned reader, because that is
        /// what closes the connection opened here.
        /// </summary>
        public static SqlDataReader GetDataReaderSQL(string sql)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlCommand myCommand = new SqlCommand(sql, myConnection);
            myCommand.CommandType = CommandType.Text;
            myConnection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Runs a stored procedure with no parameters; the other GetDataReader overloads below
        /// follow the same pattern and add one to three parameters through AddSQLParameter before
        /// opening.
        /// </summary>
        public static SqlDataReader GetDataReader(string storedproc)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlCommand myCommand = new SqlCommand(storedproc, myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            myConnection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public static SqlDataReader GetDataReader(string storedproc, string parametername, long parametervalue)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlCommand myCommand = new SqlCommand(storedproc, myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            AddSQLParameter(myCommand, parametername, parametervalue);
            myConnection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public static SqlDataReader GetDataReader(string storedproc, string parametername, string parametervalue)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlCommand myCommand = new SqlCommand(storedproc, myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            AddSQLParameter(myCommand, parametername, parametervalue);
            myConnection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public static SqlDataReader GetDataReader(string storedproc, string parametername, DateTime parametervalue)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlCommand myCommand = new SqlCommand(storedproc, myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            AddSQLParameter(myCommand, parametername, parametervalue);
            myConnection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Overload resolution picks among these signatures by argument types, so a call passing a
        /// number and then a string, such as Processor_Order_Item_Get, lands here.
        /// </summary>
        public static SqlDataReader GetDataReader(string storedproc, string parametername1, long parametervalue1, string parametername2, string parametervalue2)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlCommand myCommand = new SqlCommand(storedproc, myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            AddSQLParameter(myCommand, parametername1, parametervalue1);
            AddSQLParameter(myCommand, parametername2, parametervalue2);
            myConnection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public static SqlDataReader GetDataReader(string storedproc, string parametername1, long parametervalue1, string parametername2, long parametervalue2)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlCommand myCommand = new SqlCommand(storedproc, myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            AddSQLParameter(myCommand, parametername1, parametervalue1);
            AddSQLParameter(myCommand, parametername2, parametervalue2);
            myConnection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public static SqlDataReader GetDataReader(string storedproc, string parametername1, long parametervalue1, string parametername2, long parametervalue2, string parametername3, long parametervalue3)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlCommand myCommand = new SqlCommand(storedproc, myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            AddSQLParameter(myCommand, parametername1, parametervalue1);
            AddSQLParameter(myCommand, parametername2, parametervalue2);
            AddSQLParameter(myCommand, parametername3, parametervalue3);
            myConnection.Open();
            return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// The string goes to the adapter as plain command text, not as a stored procedure, and
        /// Fill opens and closes the connection itself; the resulting set is named "Fonts".
        /// </summary>
        public static DataSet GetDataSet(string storedproc)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlDataAdapter myCommand = new SqlDataAdapter(storedproc, myConnection);
            DataSet ds = new DataSet("Fonts");
            myCommand.Fill(ds);
            return ds;
        }

        /// <summary>
        /// Returns the ParameterText column of the first row that spParameter_Select gives for the
        /// key, or an empty string when no row comes back.
        /// </summary>
        public static string GetParameter(string parameterkey)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlCommand myCommand = new SqlCommand("spParameter_Select", myConnection) { CommandType = CommandType.StoredProcedure };
            AddSQLParameter(myCommand, "pid", parameterkey);
            myConnection.Open();
            SqlDataReader msr = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
            string s = "";
            if ((msr != null) && (msr.HasRows))
            {
                msr.Read();
                s = Convert.ToString(msr["ParameterText"]);
            }
            // Closing the reader also closes the connection, because it was opened with
            // CloseConnection.
            msr.Close();
            msr.Dispose();
            return s;
        }

        /// <summary>
        /// Wraps the announcement in a styled span only when one exists, so pages with no
        /// announcement get an empty string and no extra markup.
        /// </summary>
        public static string GetAnnouncement(AnnouncementPage ap)
        {
            // The criteria is built from the enum name, so AnnouncementPage.Basket gives the
            // criteria "ViewBasket = 'Y'".
            string s = DLookup("Announcement", "vAnnouncements", "View" + ap.ToString() + " = 'Y'");
            if (s.Length > 0)
            {
                s = "<br/><span class=\"Announcement\">" + s + "</span><br/>";
            }
            // Newlines are replaced after wrapping, so "A\nB" becomes "<br/><span
            // class=\"Announcement\">A<br/>B</span><br/>".
            s = s.Replace("\n", "<br/>");
            return s;
        }

        /// <summary>
        /// Sends field, table and criteria to spLookup_Select and reads the column whose name
        /// matches fieldname from the first row only; any later rows are ignored.
        /// </summary>
        public static string DLookup(string fieldname, string tablename, string criteria)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlCommand myCommand = new SqlCommand("spLookup_Select", myConnection) { CommandType = CommandType.StoredProcedure };
            AddSQLParameter(myCommand, "FieldName", fieldname);
            AddSQLParameter(myCommand, "TableName", tablename);
            AddSQLParameter(myCommand, "Criteria", criteria);
            myConnection.Open();
            SqlDataReader msr = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
            string s = "";
            if ((msr != null) && (msr.HasRows))
            {
                msr.Read();
                // Convert.ToString turns a database NULL into an empty string, so a NULL value and
                // a missing row both give "".
                s = Convert.ToString(msr[fieldname]);
            }
            msr.Close();
            msr.Dispose();
            return s;
        }

        /// <summary>
        /// Same as the three-argument DLookup but calls spLookup_NoCriteria_Select, so it returns
        /// the field from whatever row the procedure gives first.
        /// </summary>
        public static string DLookup(string fieldname, string tablename)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlCommand myCommand = new SqlCommand("spLookup_NoCriteria_Select", myConnection) { CommandType = CommandType.StoredProcedure };
            AddSQLParameter(myCommand, "FieldName", fieldname);
            AddSQLParameter(myCommand, "TableName", tablename);
            myConnection.Open();
            SqlDataReader msr = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
            string s = "";
            if ((msr != null) && (msr.HasRows))
            {
                msr.Read();
                s = Convert.ToString(msr[fieldname]);
            }
            msr.Close();
            msr.Dispose();
            return s;

        }

        /// <summary>
        /// The count comes back as text from a column named "cnt", not as a number, and is an empty
        /// string when the procedure returns no row.
        /// </summary>
        public static string DCount(string fieldname, string tablename, string criteria)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlCommand myCommand = new SqlCommand("spLookup_Count_Select", myConnection) { CommandType = CommandType.StoredProcedure };
            AddSQLParameter(myCommand, "FieldName", fieldname);
            AddSQLParameter(myCommand, "TableName", tablename);
            AddSQLParameter(myCommand, "Criteria", criteria);
            myConnection.Open();
            SqlDataReader msr = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
            string s = "";
            if ((msr != null) && (msr.HasRows))
            {
                msr.Read();
                s = Convert.ToString(msr["cnt"]);
            }
            msr.Close();
            msr.Dispose();
            return s;

        }

        /// <summary>
        /// Every exception from opening or executing is caught and dropped, so the method returns
        /// normally whether or not the value was saved.
        /// </summary>
        public static void DUpdate(string fieldname, string tablename, string criteria, string strvalue)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlCommand myCommand = new SqlCommand("spLookup_Save_String", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            AddSQLParameter(myCommand, "FieldName", fieldname);
            AddSQLParameter(myCommand, "TableName", tablename);
            AddSQLParameter(myCommand, "Criteria", criteria);
            AddSQLParameter(myCommand, "Value", strvalue);
            try
            {
                myConnection.Open();
                myCommand.ExecuteNonQuery();
                // Close runs only on success; if Open or ExecuteNonQuery throws, the catch below
                // is reached without this line running.
                myConnection.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow as DUpdate through spLookup_Delete: the table and criteria are passed as
        /// parameters, and failures are silently dropped.
        /// </summary>
        public static void DDelete(string tablename, string criteria)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlCommand myCommand = new SqlCommand("spLookup_Delete", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            AddSQLParameter(myCommand, "TableName", tablename);
            AddSQLParameter(myCommand, "Criteria", criteria);
            try
            {
                myConnection.Open();
                myCommand.ExecuteNonQuery();
                myConnection.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Every overload adds the "@" prefix, so callers pass bare names such as "OrderID"; this
        /// one sends the long as an Int parameter of size 4.
        /// </summary>
        public static void AddSQLParameter(SqlCommand myCommand, string parametername, long parametervalue)
        {
            SqlParameter p = new SqlParameter("@" + parametername, SqlDbType.Int, 4);
            p.Value = parametervalue;
            myCommand.Parameters.Add(p);
        }

        /// <summary>
        /// Doubles go as Float of size 8; Payment_Save_New uses this overload for amounts, fee and
        /// exchange rate.
        /// </summary>
        public static void AddSQLParameter(SqlCommand myCommand, string parametername, double parametervalue)
        {
            SqlParameter p = new SqlParameter("@" + parametername, SqlDbType.Float, 8);
            p.Value = parametervalue;
            myCommand.Parameters.Add(p);
        }

        /// <summary>
        /// Strings go as NVarChar with a declared size of 1000.
        /// </summary>
        public static void AddSQLParameter(SqlCommand myCommand, string parametername, string parametervalue)
        {
            SqlParameter p = new SqlParameter("@" + parametername, SqlDbType.NVarChar, 1000);
            p.Value = parametervalue;
            myCommand.Parameters.Add(p);
        }

        public static void AddSQLParameter(SqlCommand myCommand, string parametername, DateTime parametervalue)
        {
            SqlParameter p = new SqlParameter("@" + parametername, SqlDbType.DateTime, 8);
            p.Value = parametervalue;
            myCommand.Parameters.Add(p);
        }

        /// <summary>
        /// Saves one key/value text pair against an order through spOrder_Item_Save; any failure is
        /// swallowed and nothing tells the caller.
        /// </summary>
        public static void Processor_Order_Item_Save(long orderID, string orderKey, string valueText)
        {
            try
            {
                using (SqlCommand myCommand = new SqlCommand("spOrder_Item_Save"))
                {
                    // The using statement disposes the connection just assigned to the command,
                    // which closes it even when ExecuteNonQuery throws.
                    using (myCommand.Connection = new SqlConnection(ConnectionString))
                    {
                        myCommand.CommandType = CommandType.StoredProcedure;
                        // The L suffix makes this a long so the long overload of AddSQLParameter
                        // is chosen; the ItemID sent is always zero.
                        AddSQLParameter(myCommand, "ItemID", 0L);
                        AddSQLParameter(myCommand, "OrderID", orderID);
                        AddSQLParameter(myCommand, "OrderKey", orderKey);
                        AddSQLParameter(myCommand, "ValueText", valueText);
                        myCommand.Connection.Open();
                        myCommand.ExecuteNonQuery();
                        myCommand.Connection.Close();
                    }
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Makes the same spLookup_Select call as the three-argument DLookup and returns the named
        /// field of the first row, or an empty string when there are no rows.
        /// </summary>
        public static string Processor_Order_Item_Getxxxxxxxxxx(string fieldname, string tablename, string criteria)
        {
            SqlConnection myConnection = new SqlConnection(ConnectionString);
            SqlCommand myCommand = new SqlCommand("spLookup_Select", myConnection) { CommandType = CommandType.StoredProcedure };
            AddSQLParameter(myCommand, "FieldName", fieldname);
            AddSQLParameter(myCommand, "TableName", tablename);
            AddSQLParameter(myCommand, "Criteria", criteria);
            myConnection.Open();
            SqlDataReader msr = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
            string s = "";
            if ((msr != null) && (msr.HasRows))
            {
                msr.Read();
                s = Convert.ToString(msr[fieldname]);
            }
            msr.Close();
            msr.Dispose();
            return s;
        }

        /// <summary>
        /// Reads every row spOrder_Item_Get returns for the order and key; returns an empty string
        /// when there are no rows, when every ValueText is NULL, or when any exception occurs.
        /// </summary>
        public static string Processor_Order_Item_Get(long orderID, string orderKey)
        {
            string valueText = "";
            try
            {
                using (SqlDataReader msr = GeneralDB.GetDataReader("spOrder_Item_Get", "OrderID", orderID, "OrderKey", orderKey))
                {
                    // Each non-NULL ValueText overwrites the previous one, so with several rows
                    // the last one read wins.
                    while (msr.Read())
                    {
                        if (msr["ValueText"] != DBNull.Value)
                        {
                            valueText = (string)msr["ValueText"];
                        }

                    }
                    msr.Close();
                }
            }
            catch { }
            return valueText;
        }

        /// <summary>
        /// Builds one Item per row of spCustomer_Parameters_Select, holding group, name and value;
        /// exceptions here are not caught and reach the caller, while the using still disposes the
        /// reader.
        /// </summary>
        public static Items GetCustomerParameters(long CustomerID)
        {
            Items items = new Items();
            // A CustomerID of zero or less returns an empty collection without touching the
            // database.
            if (CustomerID > 0)
            {
                using (SqlDataReader msr = GeneralDB.GetDataReader("spCustomer_Parameters_Select", "CustomerID", CustomerID))
                {
                    while (msr.Read())
                    {
                        Item item = new Item();
                        if (msr["ParameterGroup"] != DBNull.Value)
                        {
                            item.Id = (string)msr["ParameterGroup"];
                        }
                        if (msr["ParameterName"] != DBNull.Value)
                        {
                            item.Tag = (string)msr["ParameterName"];
                        }
                        if (msr["ParameterValue"] != DBNull.Value)
                        {
                            item.Value = (string)msr["ParameterValue"];
                        }
                        // A value enclosed in square brackets is treated as a JSON array and
                        // expanded into child items; any other value is kept only as plain text.
                        if (item.Value.StartsWith("[") && item.Value.EndsWith("]"))
                        {
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            // The array is deserialized into ItemSerializer objects, matched on
                            // their Id, Value and Items properties.
                            List<ItemSerializer> itemList = serializer.Deserialize<List<ItemSerializer>>(item.Value);
                            item.Items = new Items();
                            foreach (ItemSerializer itemS in itemList)
                            {
                                // Entries with their own Items list become a child Item carrying
                                // its own sub-collection; for example,
                                // [{"Id":"a","Value":"1"},{"Id":"b","Value":"2","Items":[{"Id":"c","Value":"3"}]}]
                                // gives SetValue("a","1") plus a child "b" holding
                                // SetValue("c","3").
                                if (itemS.Items != null)
                                {
                                    Item item2 = new Item(itemS.Id, itemS.Value);
                                    item2.Items = new Items();
                                    // Only two levels are read: the Items of these second-level
                                    // entries are not looked at.
                                    foreach (ItemSerializer itemS2 in itemS.Items)
                                    {
                                        item2.Items.SetValue(itemS2.Id, itemS2.Value);
                                    }
                                    item.Items.Add(item2);
                                }
                                else
                                {
                                    // Flat entries are stored through SetValue on the parent
                                    // item's collection.
                                    item.Items.SetValue(itemS.Id, itemS.Value);
                                }
                            }
                        }

                        items.Add(item);
                    }
                    msr.Close();
                }
            }
            return items;
        }

        /// <summary>
        /// Sends order status fields to spProcess_Status_Save_2016 and returns true only if
        /// ExecuteNonQuery finished without throwing; any exception gives false.
        /// </summary>
        public static bool Processor_UpdateStatus(long orderID, string processed, string finalprocess, long percentComplete, string processingStatus)
        {
            bool success = false;
            try
            {
                using (SqlCommand myCommand = new SqlCommand("spProcess_Status_Save_2016"))
                {
                    using (myCommand.Connection = new SqlConnection(ConnectionString))
                    {
                        myCommand.CommandType = CommandType.StoredProcedure;
                        AddSQLParameter(myCommand, "OrderID", orderID);
                        AddSQLParameter(myCommand, "Processed", processed);
                        AddSQLParameter(myCommand, "FinalProcess", finalprocess);
                        AddSQLParameter(myCommand, "PercentComplete", percentComplete);
                        AddSQLParameter(myCommand, "ProcessingStatus", processingStatus);
                        myCommand.Connection.Open();
                        myCommand.ExecuteNonQuery();
                        // Set only after the call returns, so a failure in Open or ExecuteNonQuery
                        // leaves it false for the catch path.
                        success = true;
                    }
                }
            }
            catch
            {
            }
            return success;
        }

        /// <summary>
        /// Records one payment through spPayments_Save_New, with strings as NVarChar and money
        /// fields as Float; returns false when any exception is thrown and true otherwise.
        /// </summary>
        public static bool Payment_Save_New(string reference, string referenceNo, string type, string countryCode, string currencyCode, double amountPaid, double amountGBP, string transactionStatus, double transactionFee, double exchangeRate, string transactionID, string customerName, string customerEMail, string authorisationMsg, string status)
        {
            bool success = false;
            try
            {

                using (SqlCommand myCommand = new SqlCommand("spPayments_Save_New"))
                {
                    using (myCommand.Connection = new SqlConnection(ConnectionString))
                    {
                        myCommand.CommandType = CommandType.StoredProcedure;
                        AddSQLParameter(myCommand, "Reference", reference);
                        AddSQLParameter(myCommand, "ReferenceNo", referenceNo);
                        AddSQLParameter(myCommand, "Type", type);
                        AddSQLParameter(myCommand, "CountryCode", countryCode);
                        AddSQLParameter(myCommand, "CurrencyCode", currencyCode);
                        AddSQLParameter(myCommand, "AmountPaid", amountPaid);
                        AddSQLParameter(myCommand, "AmountGBP", amountGBP);
                        AddSQLParameter(myCommand, "TransactionStatus", transactionStatus);
                        AddSQLParameter(myCommand, "TransactionFee", transactionFee);
                        AddSQLParameter(myCommand, "ExchangeRate", exchangeRate);
                        AddSQLParameter(myCommand, "TransactionID", transactionID);
                        AddSQLParameter(myCommand, "CustomerName", customerName);
                        AddSQLParameter(myCommand, "CustomerEMail", customerEMail);
                        AddSQLParameter(myCommand, "AuthorisationMsg", authorisationMsg);
                        AddSQLParameter(myCommand, "Status", status);
                        myCommand.Connection.Open();
                        myCommand.ExecuteNonQuery();
                        // The connection is closed by the enclosing using as it ends, and no
                        // explicit Close is needed.
                        success = true;
                    }
                }
            }
            catch
            {
            }
            return success;
        }

    }
}
