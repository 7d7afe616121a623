/*
 * Runs due scheduled jobs from a schedule table: each row from spSchedule_Select whose NextRun has
 * passed has its RunCommand text matched to one of two database backups. Each backup calls the
 * zzBackup procedure through its own connection string and then copies one weekday-named .bak file
 * into an archive folder. After a due row is handled, its NextRun is moved forward by the row's
 * interval and saved, and its status is saved only when the backup and the copy both succeeded.
 */
using System;
using System.Data.SqlClient;
using System.IO;

namespace IxleLix
{
    public class Schedule
    {
        public static bool RunSchedule()
        {
            bool populated = false;

            // Runs before the reader is opened; updateNextRun and updateStatus later read
            // GeneralDB.ConnectionString and open their own connections while this reader is still
            // open.
            GeneralDB.SetDefaultConnectionString();
            using (SqlDataReader reader = GeneralDB.GetDataReader("spSchedule_Select"))
            {
                while (reader.Read())
                {
                    //Convert to System.DateTime
                    long id = Convert.ToInt64(reader["ScheduleID"]);
                    // Taken once per row, before any backup runs, so the next run is pushed past
                    // the time the row was examined rather than the time the backup finished.
                    DateTime dNow = DateTime.Now;
                    DateTime nextRun = Convert.ToDateTime(reader["NextRun"]);

                    // NextRun is passed to Hlp.IsPast as text, so that check depends on how
                    // DateTime.ToString formats it under the current culture.
                    if (Hlp.IsPast(nextRun.ToString()))
                    {
                        //Run the command/process
                        string cmd = Convert.ToString(reader["RunCommand"]);

                        // Matching is by substring, so a command containing both names runs only
                        // the MSO backup; a command matching neither skips straight to the
                        // next-run update.
                        if (cmd.Contains("Backup_MSO"))
                        {
                            if (runBackupIxleLix()) updateStatus(id, "Success");
                        }
                        else if (cmd.Contains("Backup_Payments"))
                        {
                            if (runBackupPayments()) updateStatus(id, "Success");
                        }

                        // The next run is advanced whether or not the backup succeeded, so a
                        // failed job is not retried until its next interval.
                        nextRun = getNextRun(Convert.ToString(reader["IntervalText"]), Convert.ToInt16(reader["Interval"]), dNow, nextRun);
                        updateNextRun(id, nextRun);

                    }
                    // Set for every row read, due or not, so the method returns false only when
                    // the procedure returns no rows.
                    populated = true;
                }
                
                reader.Close();
            }
            return populated;
        }

        /// <summary>
        /// Returns true only when the zzBackup procedure completes without throwing; any exception
        /// from opening the connection or executing the procedure yields false.
        /// </summary>
        private static bool runBackup(string connectionString)
        {
            bool result = false;
            try
            {
                using (SqlCommand sqlCmd = new SqlCommand("zzBackup"))
                {
                    using (sqlCmd.Connection = new SqlConnection(connectionString))
                    {
                        sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                        sqlCmd.Connection.Open();
                        sqlCmd.ExecuteNonQuery();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                string Message = ex.Message;
            }
            return result;

        }

        private static bool runBackupIxleLix()
        {
            bool isArchived = false;
            // The MSO connection string comes from the Processor/Schedule parameters, while the
            // folders below come from GeneralDB parameters.
            string connectionString = Hlp.Parameters.GetItemValue("Processor", "Schedule", "ConnectionString_MSO");

            if (runBackup(connectionString))
            {
                // DayOfWeek counts Sunday as 0, so adding 1 gives 1 to 7; on a Monday (1) this
                // looks for files containing "IxleLix_2".
                int weekday = (int)DateTime.Now.DayOfWeek+1;

                string srcFolder = GeneralDB.GetParameter("Path_Sql_Backup");
                string tgtFolder = GeneralDB.GetParameter("Path_Sql_Backup_Archive");

                string[] filePaths = Directory.GetFiles(srcFolder);
                foreach (string f in filePaths)
                {
                    if (f.Contains("IxleLix_" + weekday.ToString()) && f.EndsWith(".bak") && !f.Contains("LOG"))
                    {
                        // Builds the archive path by replacing the source folder text within the
                        // full path returned by Directory.GetFiles.
                        string target = f.Replace(srcFolder, tgtFolder);
                        // Files are copied only when the current hour is 10, 14 or 18, and the
                        // hour is added to the name, e.g. "IxleLix_2.bak" becomes
                        // "IxleLix_2_14.bak". At any other hour nothing is copied, so this
                        // returns false and the job is not marked Success even though the backup
                        // ran.
                        if (DateTime.Now.Hour == 10 || DateTime.Now.Hour == 14 || DateTime.Now.Hour == 18)
                            target = target.Replace(".bak", "_" + DateTime.Now.Hour + ".bak");
                        else
                            continue;

                        // If the copy fails, the loop moves on to the next matching file; the
                        // break means at most one file is archived per call.
                        if (Hlp.CopyFile(f, target))
                        {
                            isArchived = true;
                            break; //Only archive 1
                        }
                    }
                }
            }
            return isArchived;
        }

        /// <summary>
        /// Works like runBackupIxleLix, with the PAY connection string and files containing
        /// "Payments_" plus the weekday number, under the same 10, 14 or 18 hour rule.
        /// </summary>
        private static bool runBackupPayments()
        {
            bool isArchived = false;
            string connectionString = Hlp.Parameters.GetItemValue("Processor", "Schedule", "ConnectionString_PAY");

            if (runBackup(connectionString))
            {
                int weekday = (int)DateTime.Now.DayOfWeek + 1;

                string srcFolder = GeneralDB.GetParameter("Path_Sql_Backup");
                string tgtFolder = GeneralDB.GetParameter("Path_Sql_Backup_Archive");

                string[] filePaths = Directory.GetFiles(srcFolder);
                foreach (string f in filePaths)
                {
                    if (f.Contains("Payments_" + weekday.ToString()) && f.EndsWith(".bak") && !f.Contains("LOG"))
                    {
                        string target = f.Replace(srcFolder, tgtFolder);
                        if (DateTime.Now.Hour == 10 || DateTime.Now.Hour == 14 || DateTime.Now.Hour == 18)
                            target = target.Replace(".bak", "_" + DateTime.Now.Hour + ".bak");
                        else
                            continue;

                        if (Hlp.CopyFile(f, target))
                        {
                            isArchived = true;
                            break; //Only archive 1
                        }
                    }
                }
            }
            return isArchived;
        }

        private static DateTime getNextRun(string intervalText, int interval, DateTime d, DateTime nr)
        {
            // A zero or negative interval would never move nr forward, so the stored time is
            // returned unchanged instead of looping forever.
            if (interval <= 0)
                return nr;

            // Adds whole intervals until the time is no longer before d; for example, Hours with
            // interval 2, nr 08:00 and d 13:30 steps through 10:00 and 12:00 and returns 14:00.
            while (nr < d)
            {
                // An unrecognised unit leaves the loop at once, so nr comes back unchanged and may
                // still be in the past, making the row due again on the next run.
                if (intervalText == "Months")
                    nr = nr.AddMonths(interval);
                else if (intervalText == "Days")
                    nr = nr.AddDays(interval);
                else if (intervalText == "Hours")
                    nr = nr.AddHours(interval);
                else if (intervalText == "Minutes")
                    nr = nr.AddMinutes(interval);
                else if (intervalText == "Seconds")
                    nr = nr.AddSeconds(interval);
                else
                    break;
            }
            return nr;
        }

        /// <summary>
        /// Saves the computed time through spSchedule_NextRun_Save; any failure is caught, so the
        /// caller carries on.
        /// </summary>
        private static void updateNextRun(long id, DateTime nextRun)
        {
            try
            {
                using (SqlCommand sqlCmd = new SqlCommand("spSchedule_NextRun_Save"))
                {
                    using (sqlCmd.Connection = new SqlConnection(GeneralDB.ConnectionString))
                    {
                        sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                        GeneralDB.AddSQLParameter(sqlCmd, "id", id);
                        GeneralDB.AddSQLParameter(sqlCmd, "nextRun", nextRun);
                        sqlCmd.Connection.Open();
                        sqlCmd.ExecuteNonQuery();
                        sqlCmd.Connection.Close();
                    }
                }
           }
            catch (Exception ex)
            {
                string Message = ex.Message;
            }

        }

        /// <summary>
        /// Only ever called with "Success"; a failed backup writes no status, so the row keeps
        /// whatever status it had before.
        /// </summary>
        private static void updateStatus(long id, string status)
        {
            try
            {
                using (SqlCommand sqlCmd = new SqlCommand("spSchedule_Status_Save"))
                {
                    using (sqlCmd.Connection = new SqlConnection(GeneralDB.ConnectionString))
                    {
                        sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                        GeneralDB.AddSQLParameter(sqlCmd, "id", id);
                        GeneralDB.AddSQLParameter(sqlCmd, "status", status);

                        sqlCmd.Connection.Open();
                        sqlCmd.ExecuteNonQuery();
                        sqlCmd.Connection.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                string Message = ex.Message;
            }

        }
    }
}
