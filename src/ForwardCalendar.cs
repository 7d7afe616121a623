/*
 * Reads comma-separated delivery point files whose first line is a header, then loads or condenses
 * their data lines. ImportAccess inserts each data line as a DeliveryPoint and Week pair into an
 * Access database chosen by the line's first character, copying a template database when that file
 * does not exist yet. ImportJson and ImportOptimised parse the header's second field as the
 * week-commencing date and split each data line into a DeliveryPoint. ImportOptimised also
 * collapses runs of points that share a prefix and a week into one entry ending in 9Z. Each method
 * creates the destination folder first, yields with Hlp.DoEvents during long reads, and returns
 * the number of lines read, or 0 when an exception reaches its outer handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Windows;
using System.IO;

namespace IxleLix
{
    class ForwardCalendar
    {
        // Backslashes are separators here too, and the folders full paths: under MONO_IOMAP File.Exists maps no backslash of a relative path.
        private string CurrentFolder = Path.GetFullPath(@"H:\rawaddress\USO".Replace('\\', Path.DirectorySeparatorChar));
        private string DestFolder = Path.GetFullPath(@"H:\rawaddress\USO\CSV Files\Extract".Replace('\\', Path.DirectorySeparatorChar));

        /// <summary>
        /// The header line (lineCount 0) and blank lines are not inserted, but the returned count
        /// still includes them, so a header plus 100 data lines returns 101.
        /// </summary>
        public long ImportAccess(string filename)
        {
            long recordCount = 0L;
            string sql = "";
            string str = "";
            string dp = "";
            string wk = "";

            try
            {
               string mdbTemplatePath = this.CurrentFolder + @"\fc_template.accdb";
                string folder = DestFolder;
                string mdbPath = "";
                string adl = "";
                string mdbFilename = "";

                Hlp.CreateFolder(folder);
                Hlp.DoEvents();

                if (Hlp.FileExists(filename))
                {
                    sql = "insert into ForwardCalendar (DeliveryPoint, Week) values (?, ?)";

                    System.Data.OleDb.OleDbConnection conn = null;
                    System.Data.OleDb.OleDbCommand command = null;
                    System.Data.OleDb.OleDbTransaction trans = null;

                    StreamReader sr = new StreamReader(filename);

                    long lineCount = 0L;
                    while (!sr.EndOfStream)
                    {
                        str = sr.ReadLine().Trim();

                        if (str.Length > 0 && lineCount > 0)
                        {
                            // Only the first character picks the database, so a change of first
                            // character commits and closes the current connection before
                            // switching. If a character comes back later, its existing file is
                            // reused rather than copied from the template again.
                            mdbPath = str.Substring(0, 1);
                            if (mdbPath != adl)
                            {
                                if (adl != "")
                                {
                                    if (trans != null)
                                    {
                                        trans.Commit();
                                        trans = null;
                                    }
                                    conn.Close();
                                }

                                // A space or an uppercase letter opens fc_ plus that character in
                                // lowercase plus .accdb, so a line starting with A goes to
                                // fc_a.accdb. Any other first character opens nothing, and its
                                // lines are not inserted until a listed character starts a new
                                // group.
                                if (" ABCDEFGHIJKLMNOPQRSTUVWXYZ".Contains(mdbPath))
                                {
                                    mdbFilename = folder + @"\fc_" + mdbPath.ToLower() + ".accdb";
                                    if (!System.IO.File.Exists(mdbFilename))
                                    {
                                        System.IO.File.Copy(mdbTemplatePath, mdbFilename);
                                    }

                                    conn = new AccessDb(mdbFilename, true).GetConnection();
                                    conn.Open();
                                    trans = conn.BeginTransaction();
                                    command = new OleDbCommand();
                                    command.Connection = conn;
                                    command.Transaction = trans;
                                }

                                adl = mdbPath;
                            }

                            try
                            {
                                if (conn.State == ConnectionState.Open)
                                {
                                    // dp is the text before the first comma, and wk is the whole
                                    // line with every occurrence of dp and every comma removed, so
                                    // AB1A,27 gives dp AB1A and wk 27. A line without a comma
                                    // makes Substring throw, and the inner catch skips that line.
                                    int idx = str.IndexOf(",");
                                    dp = str.Substring(0, idx).Trim();
                                    wk = str.Replace(dp, "");
                                    wk = wk.Replace(",", "");

                                    command.CommandText = sql;
                                    // OleDb binds the ? placeholders by position, so the
                                    // parameters must be added in the same order as the columns in
                                    // sql; their names play no part in binding.
                                    command.Parameters.Clear();
                                    command.Parameters.AddWithValue("@DeliveryPoint", dp);
                                    command.Parameters.AddWithValue("@Week", wk);
                                    command.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any failed insert, including a duplicate rejected by the
                                // database, is skipped, and the loop carries on with the next
                                // line.
                                bool isDuplikate = ex.ToString().Contains("duplicate values");
                            }

                            // At the first data line and every 2000 lines, the UI gets a chance to
                            // run. Every 20000 lines, which are always multiples of 2000 too, the
                            // open transaction is committed and a fresh one is started, keeping
                            // each transaction to at most 20000 lines.
                            if (lineCount % 2000 == 0 || lineCount == 1)
                            {
                                if (lineCount % 20000 == 0 && trans != null)
                                {
                                    trans.Commit();
                                    trans = conn.BeginTransaction();
                                    command.Transaction = trans;
                                }
                                Hlp.DoEvents();
                            }
                        }

                        lineCount++;
                    }

                    // Commits the last batch and closes the last database. If no database was ever
                    // opened, conn is null, and the outer catch ends the import with 0.
                    if (conn.State == ConnectionState.Open)
                    {
                        if (trans != null)
                        {
                            trans.Commit();
                        }
                        conn.Close();
                    }

                    recordCount = lineCount;
                    
                    sr.Close();
                    sr.Dispose();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            return recordCount;
        }

        public long ImportJson(string filename)
        {
            long recordCount = 0L;
            string str = "";

            try
            {
                string folder = DestFolder;
                List<DeliveryPoint> dpwarray = new List<DeliveryPoint>();

                Hlp.CreateFolder(folder);
                Hlp.DoEvents();
 
                if (Hlp.FileExists(filename))
                {
                    StreamReader sr = new StreamReader(filename);

                    long lineCount = 0L;
                    string dp = "";
                    string wk = "";

                    DeliveryPointIndex dpi = new DeliveryPointIndex();

                    while (!sr.EndOfStream)
                    {
                        if (lineCount % 10000000 == 0)
                        {
                            Hlp.DoEvents();
                        }

                        str = sr.ReadLine().Trim();

                        // The header's second comma-separated field must parse as a date;
                        // otherwise Convert.ToDateTime throws and the method returns 0. Data lines
                        // are split the same way as in ImportAccess.
                        if(lineCount ==0)
                        {
                            string[] words = Hlp.SplitSpecial(str, ",");
                            string wc = words[1].Trim();
                            dpi.WeekCommencing = Convert.ToDateTime(wc);
                        }
                        else
                        {
                            DeliveryPoint deliveryPoint = new DeliveryPoint();
                            int idx = str.IndexOf(",");
                            dp = str.Substring(0, idx).Trim();
                            wk = str.Replace(dp, "");
                            wk = wk.Replace(",", "");

                            dpwarray.Add(new DeliveryPoint { dp = dp, wk = wk });
                        }

                        lineCount++;
                    }

                    recordCount = lineCount;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            return recordCount;
        }

        /// <summary>
        /// Only consecutive lines are grouped, so lines with the same prefix must be adjacent;
        /// otherwise one prefix is flushed as several separate groups.
        /// </summary>
        public long ImportOptimised(string filename)
        {
            long recordCount = 0L;
            string str = "";

            try
            {
                string folder = DestFolder;
                string cp = "";
                string cp2 = "";
                string dp = "";
                string wk = "";
                List<DeliveryPoint> dpwarray = new List<DeliveryPoint>();

                Hlp.CreateFolder(folder);
                Hlp.DoEvents();

                if (Hlp.FileExists(filename))
                {
                    StreamReader sr = new StreamReader(filename);

                    long lineCount = 0L;
                    string cp2w = "";
                    string wkw = "";

                    DeliveryPointIndex dpi = new DeliveryPointIndex();

                    while (!sr.EndOfStream)
                    {
                        if (lineCount % 10000000 == 0)
                        {
                            Hlp.DoEvents();
                        }

                        str = sr.ReadLine().Trim();

                        if (lineCount == 0)
                        {
                            string[] words = Hlp.SplitSpecial(str, ",");
                            string wc = words[1].Trim();
                            dpi.WeekCommencing = Convert.ToDateTime(wc);
                        }
                        else
                        {
                            DeliveryPoint deliveryPoint = new DeliveryPoint();
                            int idx = str.IndexOf(",");
                            dp = str.Substring(0, idx).Trim();
                            wk = str.Replace(dp, "");
                            wk = wk.Replace(",", "");
                            // The prefix cp is dp without its last two characters, so AB12CD1A and
                            // AB12CD1B share the prefix AB12CD1. A dp shorter than two characters
                            // makes Substring throw, which ends the whole import with 0.
                            cp = dp.Substring(0, dp.Length-2);

                            // When the prefix changes, the previous group is flushed. A single
                            // point is kept as it is, a group whose points all share one wk
                            // becomes one entry cp2 plus 9Z with that wk, and a mixed group keeps
                            // every point. For example, AB12CD1A,3 and AB12CD1B,3 become AB12CD19Z
                            // with wk 3, but if the second line had wk 4, both points stay.
                            if (cp != cp2 && cp2 != "")
                            {
                                if (dpwarray.Count == 1)
                                {
                                    dpi.DeliveryPoints.Add(new DeliveryPoint { dp = dpwarray[0].dp, wk = dpwarray[0].wk });
                                }
                                else
                                {
                                    wkw = dpwarray[0].wk;
                                    bool has9Z = true;

                                    foreach (DeliveryPoint dpi2 in dpwarray)
                                    {
                                        if (dpi2.wk != wkw)
                                        {
                                            has9Z = false;
                                        }
                                    }

                                    if (has9Z)
                                    {
                                        dpi.DeliveryPoints.Add(new DeliveryPoint { dp = cp2 + "9Z", wk = wkw });
                                    }
                                    else
                                    {
                                        foreach (DeliveryPoint dpi2 in dpwarray)
                                        {
                                            dpi.DeliveryPoints.Add(new DeliveryPoint { dp = dpi2.dp, wk= dpi2.wk });
                                        }
                                    }
                                }
                                // The current line starts the new group, because it already
                                // belongs to the new prefix.
                                dpwarray = new List<DeliveryPoint> { new DeliveryPoint { dp = dp, wk = wk } };
                            }
                            else
                            {
                                // The first data line also lands here, because cp2 is still empty
                                // at that point.
                                dpwarray.Add(new DeliveryPoint { dp = dp, wk = wk });
                            }

                            cp2 = cp;
                        }

                        lineCount++;
                    }

                    // Flushes the last group by the same rules, since no later prefix change can
                    // trigger it. AddRange adds the existing objects rather than copies.
                    if (dpwarray.Count == 1)
                    {
                        dpi.DeliveryPoints.Add(new DeliveryPoint { dp = dpwarray[0].dp, wk = dpwarray[0].wk });
                    }
                    else if (dpwarray.Count > 1)
                    {
                        wkw = dpwarray[0].wk;
                        if (dpwarray.All(d => d.wk == wkw))
                        {
                            dpi.DeliveryPoints.Add(new DeliveryPoint { dp = cp2 + "9Z", wk = wkw });
                        }
                        else
                        {
                            dpi.DeliveryPoints.AddRange(dpwarray);
                        }
                    }

                    recordCount = lineCount;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            return recordCount;
        }
    }

    /// <summary>
    /// WeekCommencing defaults to the construction time until a header sets it, and Expiry is fixed
    /// at four hours after construction.
    /// </summary>
    public class DeliveryPointIndex
    {
        public string FirstLetter = "";
        public string Folder = "";
        public DateTime WeekCommencing = DateTime.Now;
        public DateTime Expiry = DateTime.Now.AddHours(4);
        public List<DeliveryPoint> DeliveryPoints = new List<DeliveryPoint>();
    }

    public class DeliveryPoints
    {
        public string FirstLetters = "";
        public string Folder = "";
        public DateTime Expiry = DateTime.Now.AddHours(4);
        private List<DeliveryPoint> DeliveryPoint = new List<DeliveryPoint>();
    }

    public class DeliveryPoint
    {
        public string dp = "";
        public string wk = "";
    }
}
