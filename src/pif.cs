/*
 * Loads a fixed-width text file into partitions and assigns a DPS and check digit to each mailsort
 * record by querying those partitions. One import writes Access databases keyed by a line's first
 * character; the other writes text files keyed by its first two characters. Matching walks the
 * records in postcode order, so records with the same initial letter are consecutive and each
 * letter's database is opened once per run of that letter. The cached variant consults the shared
 * Hlp.PifIndex tree before querying. The counters used for progress are instance fields shared
 * across these methods; the imports add to rowCount without resetting it.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Data.OleDb;



namespace IxleLix
{
  internal class Pif
  {
    /// <summary>
    /// Denominator for progress percentages. Both imports set it to 30,800,000 only for a .c01
    /// file, and the matching methods set it to the record count.
    /// </summary>
    double totalCount = 0;
    /// <summary>
    /// The imports never reset this counter, so successive import calls on one instance keep adding
    /// to it and each returns the cumulative total. The matching methods reset it to 0.
    /// </summary>
    long rowCount = 0;
    /// <summary>
    /// The matching methods declare a local with this name, so only the imports update this field.
    /// </summary>
    double progressPercent = 0;


    /// <summary>
    /// Streams the file line by line into one Access partition per leading character, copying the
    /// template database the first time a partition is needed. Inserts run inside a transaction
    /// that is committed every 20,000 rows and at each partition switch. Returns the cumulative row
    /// count, or 0 if an exception escapes before the end.
    /// </summary>
    public long Import(string filename)
    {
      long returnValue = 0;
      string insertSql = "";
      string currentLine = "";
      string postCode = "";
      string dps = "";
      string checkDigit = "";
      string displayText = "";
      string add1 = "";
      string add2 = "";
      string add3 = "";
      
      try
      {
        // Each new partition is a copy of this file, so the PIF table the inserts target comes
        // from it.
        string templatefile = Hlp.CurrentFolder + @"\templates\pif.accdb";
        string pifFolder = Hlp.PifFolder;

        string partitionTag = "";
        string firstCharacter = "";
        string partitionTo = "";


        Hlp.CreateFolder(pifFolder);
        // A .c01 name starts a fresh import: the partition folder is emptied and the expected
        // total is set. Any other name leaves existing partitions in place, so its rows are
        // appended to them and progress keeps the total from an earlier call.
        if (filename.EndsWith(".c01"))
        {
          Hlp.DeleteFolderContents(pifFolder);
          totalCount = 30800000;
          Hlp.ProgressPercent = 1;
          Hlp.DoEvents();
        }




        Hlp.DoEvents();
        if (Hlp.FileExists(filename))
        {
          OleDbConnection cn = null;
          OleDbCommand cmd = null;
          OleDbTransaction transaction = null;

          insertSql = "insert into PIF (Postcode, DPS, CheckDigit, DisplayText, Add1, Add2, Add3) values (?,?,?,?,?,?,?)";
          StreamReader reader = new StreamReader(filename);
          while (!reader.EndOfStream)
          {
            // Lines are trimmed first, so the fixed-width offsets below count from the first
            // non-blank character. Blank lines and lines starting POSTINFO are skipped and not
            // counted.
            currentLine = reader.ReadLine().Trim();
            if (currentLine.Length > 0 && !currentLine.StartsWith("POSTINFO"))
            {

              firstCharacter = currentLine.Substring(0, 1);
              // Each change of leading character commits the open transaction and closes the
              // connection before the next partition opens. If the input interleaves characters,
              // each change reopens a partition, which then appends because its file already
              // exists.
              if (firstCharacter != partitionTag)
              {
                if (partitionTag != "")
                {
                  if (transaction != null)
                  {
                    transaction.Commit();
                  }

                  cn.Close();
                  partitionTag = "";
                }

                // Only an uppercase letter can open a partition here, for example 'A' opening
                // pif_a.accdb. For any other character no open connection remains, and such rows
                // are counted but not inserted.
                if (" ABCDEFGHIJKLMNOPQRSTUVWXYZ".Contains(firstCharacter))
                {
                  partitionTo = pifFolder + @"\pif_" + firstCharacter.ToLower() + ".accdb";
                  if (!File.Exists(partitionTo))
                  {
                    File.Copy(templatefile, partitionTo);
                  }
                  AccessDb accessDb = new AccessDb(partitionTo, true);
                  cn = accessDb.GetConnection();
                  cn.Open();
                  // One command object is reused for every insert in the partition, bound to this
                  // transaction.
                  transaction = cn.BeginTransaction();
                  cmd = new OleDbCommand();
                  cmd.Connection = cn;
                  cmd.Transaction = transaction;

                  partitionTag = firstCharacter;
                }
              }


              // A line of exactly 60 characters already reaches column 60, and any other length
              // gets 50 spaces appended. A 40-character line becomes 90 characters long. A line
              // shorter than 10 characters still falls short, so the Substring calls throw and the
              // catch below skips its insert.
              if (currentLine.Length > 60)
              {
                currentLine += "                                                  ";
              }
              if (currentLine.Length < 60)
              {
                currentLine += "                                                  ";
              }

              try
              {
                if (cn.State == ConnectionState.Open)
                {

                  // The fixed-width columns are: 0–6 postcode, 7–8 DPS, 9 check digit, and 10–59
                  // display text, each trimmed.
                  postCode = currentLine.Substring(0, 7).Trim();
                  dps = currentLine.Substring(7, 2).Trim();
                  checkDigit = currentLine.Substring(9, 1).Trim();
                  displayText = currentLine.Substring(10, 50).Trim();
                  add1 = "";
                  add2 = "";
                  add3 = "";

                  // The text is split only when it contains a comma; the first three sections
                  // become Add1 to Add3 and any further ones are dropped. Without a comma all
                  // three stay empty and only DisplayText carries the text.
                  if (displayText.Contains(","))
                  {
                    string[] sections = Hlp.SplitSpecial(displayText, ",");
                    int sectionCount = 0;


                    foreach (string section in sections)
                    {
                      if (sectionCount == 0)
                      {
                        add1 = sections[0].Trim();
                      }
                      else if (sectionCount == 1)
                      {
                        add2 = sections[1].Trim();
                      }
                      else if (sectionCount == 2)
                      {
                        add3 = sections[2].Trim();
                      }


                      sectionCount++;
                    }



                  }

                  // OleDb binds parameters by position, so the names are not used and only the
                  // order must match the ? placeholders.
                  cmd.CommandText = insertSql;
                  cmd.Parameters.Clear();
                  cmd.Parameters.AddWithValue("@Postcode", postCode);
                  cmd.Parameters.AddWithValue("@DPS", dps);
                  cmd.Parameters.AddWithValue("@CheckDigit", checkDigit);
                  cmd.Parameters.AddWithValue("@DisplayText", displayText);
                  cmd.Parameters.AddWithValue("@Add1", add1);
                  cmd.Parameters.AddWithValue("@Add2", add2);
                  cmd.Parameters.AddWithValue("@Add3", add3);
                  cmd.ExecuteNonQuery();
                }
              }
              catch (Exception ex)
              {
                // A failing row is swallowed here, so it is still counted below and the import
                // continues with the next line.
                ex.ToString();
              }


              rowCount += 1;
              if (rowCount % 2000 == 0 || rowCount == 1)
              {
                // rowCount * 100 is computed as a long and then divided as a double. For example,
                // row 2,000 of 30,800,000 gives about 0.0065, shown as 0.01% and raised to 1 for
                // the progress bar.
                progressPercent = (rowCount * 100) / totalCount;
                Hlp.SetProgressMessage(string.Format("Importing PIF file: {0}%", progressPercent.ToString("0.00")));
                Hlp.ProgressPercent = Convert.ToInt16(Math.Min(progressPercent, 100));
                if (Hlp.ProgressPercent < 1)
                  Hlp.ProgressPercent = 1;
                if (Hlp.ProgressPercent > 100)
                  Hlp.ProgressPercent = 100;


                // This check sits inside the every-2,000 block, which every multiple of 20,000
                // also passes. A partition therefore never holds more than 20,000 uncommitted
                // rows. cmd must be pointed at the new transaction, because OleDb rejects a
                // command whose Transaction differs from the connection's pending one.
                if (rowCount % 20000 == 0 && cn != null && cn.State == ConnectionState.Open)
                {
                  transaction.Commit();
                  transaction = cn.BeginTransaction();
                  cmd.Transaction = transaction;
                }
                Hlp.DoEvents();
              }
            }     // eof check for blank lines
          }

          // The loop only closes a partition when the leading character changes, so the last one
          // is committed and closed here.
          if (cn.State == ConnectionState.Open)
          {
            if (transaction != null)
            {
              transaction.Commit();
            }
            cn.Close();
          }

          returnValue = rowCount;


          reader.Close();
          reader.Dispose();
        }

      }
      catch (Exception ex)
      {
        ex.ToString();
      }



      return returnValue;
    }




    /// <summary>
    /// Writes the same input to one .csv-named text file per two-character prefix instead of a
    /// database, appending the address sections as fixed-width columns. A partition's lines build
    /// up in memory and are written in one call when the prefix changes, and once more after the
    /// loop. Returns the cumulative row count, or 0 if an exception escapes.
    /// </summary>
    public long Import2(string filename)
    {
      long returnValue = 0;
      string currentLine = "";
      string newVersionOfCurrentLine = "";
      string postCode = "";
      string dps = "";
      string checkDigit = "";
      string displayText = "";
      string add1 = "";
      string add2 = "";
      string add3 = "";

      try
      {
        string templatefile = Hlp.CurrentFolder + @"\templates\pif.accdb";
        string pifFolder = Hlp.PifFolder;

        string firstCharacter = "";

        string outFile = "";
        string outTag = "";
        string outFilename = "";


        Hlp.CreateFolder(pifFolder);
        if (filename.EndsWith(".c01"))
        {
          Hlp.DeleteFolderContents(pifFolder);
          totalCount = 30800000;
          Hlp.ProgressPercent = 1;
          Hlp.DoEvents();
        }




        Hlp.DoEvents();
        if (Hlp.FileExists(filename))
        {

          outFile = "";
          StreamReader reader = new StreamReader(filename);
          while (!reader.EndOfStream)
          {
            currentLine = reader.ReadLine().Trim();

            // While no line has been counted yet on this instance, a second line is read
            // immediately, so the file's first line is discarded.
            if (rowCount < 1)
            {
              currentLine = reader.ReadLine().Trim(); // read past first line
            }

            if (currentLine.Length > 0)
            {

              // This takes the first two characters, so a line starting AB goes to pif_ab.csv.
              firstCharacter = currentLine.Substring(0, 2);
              if (firstCharacter != outTag)
              {
                if (outTag != "")
                {
                  Hlp.WriteFile(outFile, outFilename);
                  outFile = "";
                }
                outFilename = pifFolder + @"\pif_" + firstCharacter.ToLower() + ".csv";
                outTag = firstCharacter;
              }


              try
              {
                if (firstCharacter != "")
                {
                  // get the fields needed

                  currentLine += "                                                  ";
                  // Padding is unconditional here, so any line of at least 10 characters reaches
                  // column 60. The padded line, trailing spaces included, is what gets written
                  // out.
                  postCode = currentLine.Substring(0, 7).Trim();
                  dps = currentLine.Substring(7, 2).Trim();
                  checkDigit = currentLine.Substring(9, 1).Trim();
                  displayText = currentLine.Substring(10, 50).Trim();

                  add1 = "";
                  add2 = "";
                  add3 = "";

                  // Doubling single quotes affects only the appended address sections, because the
                  // written row starts with the unescaped currentLine.
                  displayText = displayText.Replace("'", "''");
                  // IndexOf > 0 requires a comma after the first character, so a display text that
                  // starts with a comma is not split.
                  if (displayText.IndexOf(",") > 0)
                  {
                    string[] sections = displayText.Split(',');
                    int sectionCount = 0;

                    foreach (string section in sections)
                    {
                      if (sectionCount == 0)
                      {
                        // Each section is trimmed, then padded or cut to a fixed width of 50, 30
                        // or 20 characters. Only sections that exist get a column, so 'X, Y'
                        // appends 50 + 30 characters and no third column.
                        add1 = sections[0].Trim().PadRight(50, ' ').Substring(0, 50);
                      }
                      else if (sectionCount == 1)
                      {
                        add2 = sections[1].Trim().PadRight(30, ' ').Substring(0, 30);
                      }
                      else if (sectionCount == 2)
                      {
                        add3 = sections[2].Trim().PadRight(20, ' ').Substring(0, 20);
                      }

                      sectionCount++;
                    }
                  }

                  // Row lengths vary with the source line length and the number of sections.
                  newVersionOfCurrentLine = currentLine + add1 + add2 + add3;
                  // Each output row ends with a line break.
                  outFile += newVersionOfCurrentLine + Hlp.CrLf;
                }
              }
              catch (Exception ex)
              {
                ex.ToString();
              }

              rowCount += 1;
              if (rowCount % 1000 == 0 || rowCount == 1)
              {
                progressPercent = (rowCount * 100) / totalCount;
                // rowCount / 1000 is integer division, so at row 3,000 the message shows 3K. It
                // refreshes only on multiples of 1,000 and on the first row.
                Hlp.SetProgressMessage(string.Format("Importing PIF file: {0} - {1}% - {2}K records", firstCharacter, progressPercent.ToString("0.00"), rowCount / 1000));
                Hlp.ProgressPercent = Convert.ToInt16(Math.Min(progressPercent, 100));
                if (Hlp.ProgressPercent < 1)
                  Hlp.ProgressPercent = 1;
                if (Hlp.ProgressPercent > 100)
                  Hlp.ProgressPercent = 100;

                Hlp.DoEvents();
              }
            }     // eof check for blank lines
          }

          reader.Close();
        }

        // The loop only writes a partition when the prefix changes, so the last one is written
        // here.
        if (outTag != "")
        {
          Hlp.WriteFile(outFile, outFilename);
        }
        returnValue = rowCount;
      }
      catch (Exception ex)
      {
        ex.ToString();
      }

      return returnValue;
    }



    /// <summary>
    /// Every call goes to the cached variant.
    /// </summary>
    public void MatchDPS(MailsortRecords mailsortRecords)
    {
      MatchDPS_Index(mailsortRecords);
    }
    /// <summary>
    /// Database-only matching: each record with a valid postcode, taken in postcode order, is
    /// looked up in its letter's partition. PifRecords.GetDps then picks the DPS and check digit
    /// from the rows returned. Records with invalid postcodes are handled separately below.
    /// </summary>
    public void MatchDPS2x(MailsortRecords mailsortRecords)
    {
      string pifFolder = Hlp.PifFolder;
      string firstChar = "";
      string letterIs = "";
      string pifDb = "";
      string currentAddressLine1 = "";
      string lastAddressLine1 = "";
      string dps = "";
      string checkDigit = "";
      long counter = 0;
      double progressPercent = Hlp.ProgressPercent;

      // When set, the record's existing DPS is kept and no partition is queried.
      bool pif_DisableMatching = mailsortRecords.DisablePifMatching;
      bool pifFileAvailable = false;

      if (pif_DisableMatching)
      {
        Hlp.SetProgressMessage("Using Existing DPS data");
      }

      OleDbConnection cn = null;
      OleDbCommand cmd = null;
      OleDbDataReader rdr = null;
      PifRecords pifRecords = null;

      string sql = "select Postcode, DPS, CheckDigit, DisplayText, Add1, Add2, Add3 from PIF where Postcode = ?";

      Hlp.DoEvents();

      rowCount = 0;
      totalCount = mailsortRecords.Count;
      foreach (MailsortRecord mailsortRecord in mailsortRecords.OrderBy(x => x.Postcode))
      {
        if (mailsortRecord.PostcodeFormatIsValid)
        {
          counter += 1;

          dps = "";
          checkDigit = "";

          if (!pif_DisableMatching) //read from PIF
          {
            firstChar = mailsortRecord.Postcode.Substring(0, 1);
            if (firstChar != letterIs)
            {
              if (letterIs != "")
              {
                pifFileAvailable = false;
                if (cn != null) cn.Close();
              }
              pifDb = pifFolder + @"\pif_" + firstChar.ToLower() + ".accdb";
              // If the letter's partition file is missing, pifFileAvailable stays false and
              // records with that letter get no lookup.
              if (File.Exists(pifDb))
              {
                AccessDb accessDb = new AccessDb(pifDb, true);
                cn = accessDb.GetConnection();
                cn.Open();
                pifFileAvailable = true;
              }
            }

            // currentAddressLine1 and lastAddressLine1 only ever receive each other's value, so
            // both stay empty. This condition therefore reduces to pifFileAvailable, and every
            // record is looked up.
            if (pifFileAvailable && (currentAddressLine1 != lastAddressLine1 || lastAddressLine1 == ""))
            {
              // The key is the outward code padded to 4 characters plus the inward code. For
              // example, 'Q1' and '2ZZ' give 'Q1  2ZZ', the same 7-character shape the import
              // stores from columns 0–6.
              string requestPostcode = mailsortRecord.Outward.PadRight(4, ' ') + mailsortRecord.Inward;

              using (cmd = new OleDbCommand(sql, cn))
              {
                cmd.Parameters.AddWithValue("@Postcode", requestPostcode);
                rdr = cmd.ExecuteReader();

                pifRecords = new PifRecords();
                while (rdr.Read())
                {
                  PifRecord pifRecord = new PifRecord();

                  pifRecord.Postcode = Convert.ToString(rdr["Postcode"]);
                  pifRecord.Dps = Convert.ToString(rdr["Dps"]);
                  pifRecord.Checkdigit = Convert.ToString(rdr["Checkdigit"]);
                  pifRecord.Displaytext = Convert.ToString(rdr["Displaytext"]);
                  pifRecord.Add1 = Convert.ToString(rdr["Add1"]);
                  pifRecord.Add2 = Convert.ToString(rdr["Add2"]);
                  pifRecord.Add3 = Convert.ToString(rdr["Add3"]);
                  pifRecords.Add(pifRecord);
                }
                rdr.Close();

                // GetDps fills dps and checkDigit by reference, and anything it leaves empty falls
                // back to the defaults below.
                pifRecords.GetDps(mailsortRecord,  ref dps, ref checkDigit);

                if (pifRecords.LogText != "")
                {
                  mailsortRecord.PifMatch = pifRecords.LogText + "(" + pifRecords.LogFunction + ")";
                }
              }


            }
          }
          else  // this is for the rare occastion when the end user has updated the DPS data off line
          {
            // With matching disabled, the check digit is still empty here, so it is always
            // recomputed below from the existing DPS.
            dps = mailsortRecord.DPS;

            if (cn != null && cn.State == ConnectionState.Open)
              cn.Close();
          }

          if (dps == "")
          {
            // '9Z' is the fallback DPS. The check digit is then derived from the unpadded outward
            // and inward codes plus the DPS, so 'Q1', '2ZZ' and '9Z' give the input 'Q12ZZ9Z'.
            dps = "9Z";
          }
          if (checkDigit == "")
          {
            checkDigit = Hlp.GetCheckDigit(mailsortRecord.Outward + mailsortRecord.Inward  + dps );
          }

          mailsortRecord.DPS = dps;
          mailsortRecord.CheckDigit = checkDigit;




          lastAddressLine1 = currentAddressLine1;
          letterIs = firstChar;
        }
        else
        {
          // For an invalid postcode, accreditation test mode keeps any DPS and marks the check
          // digit 'Z'; otherwise both are cleared.
          if (Hlp.TestMode_RoyalMail_Accreditation)
          {
            if (mailsortRecord.DPS != "")
            {
              mailsortRecord.CheckDigit = "Z";
            }
          }
          else
          {
            mailsortRecord.DPS = "";
            mailsortRecord.CheckDigit = "";
          }
        }
        rowCount += 1;
        if (rowCount % 500 == 0 || rowCount == 1)
        {
          // Progress is mapped into the range 5 to 90. For 250 of 1,000 records the percentage is
          // 25, so 5 + 21.25 gives 26 after Convert.ToInt16, while the status bar shows 25%.
          progressPercent = (rowCount * 100) / totalCount;
          Hlp.ProgressPercent = Convert.ToInt16(5 + (progressPercent * 0.85));
          Hlp.StatusBarMessage = string.Format("Matching DPS: {0}%", progressPercent.ToString("0")).PadRight(35, ' ');
          Hlp.DoEvents();
        }
      }

      if (cn != null && cn.State == ConnectionState.Open)
        cn.Close();
    }

    /// <summary>
    /// Follows the same per-record flow as MatchDPS2x, but remembers each result in the shared
    /// Hlp.PifIndex tree keyed by postcode and first address line. A later record with the same
    /// pair then takes its DPS and check digit from the tree without a query. The tree is created
    /// here only when null, so cached results carry over to later calls.
    /// </summary>
    public void MatchDPS_Index(MailsortRecords mailsortRecords)
    {
      string pifFolder = Hlp.PifFolder;
      string firstChar = "";
      string letterIs = "";
      string pifDb = "";
      string currentAddressLine1 = "";
      string lastAddressLine1 = "";
      string dps = "";
      string checkDigit = "";
      long counter = 0;
      double progressPercent = Hlp.ProgressPercent;

      bool pif_DisableMatching = mailsortRecords.DisablePifMatching;
      bool pifFileAvailable = false;

      if (pif_DisableMatching)
      {
        Hlp.SetProgressMessage("Using Existing DPS data");
      }

      if (Hlp.PifIndex == null) Hlp.PifIndex = new PifIndex();

      OleDbConnection cn = null;
      OleDbCommand cmd = null;
      OleDbDataReader rdr = null;
      PifRecords pifRecords = null;

      string sql = "select Postcode, DPS, CheckDigit, DisplayText, Add1, Add2, Add3 from PIF where Postcode = ?";

      Hlp.DoEvents();


      PifIndexInitialLetter pifIndexInitialLetter = null;
      PifIndexOutward pifIndexOutward = null;


      rowCount = 0;
      totalCount = mailsortRecords.Count;
      foreach (MailsortRecord mailsortRecord in mailsortRecords.OrderBy(x => x.Postcode))
      {
        if (mailsortRecord.PostcodeFormatIsValid)
        {
          counter += 1;

          dps = "";
          checkDigit = "";


          if (!pif_DisableMatching) //read from PIF
          {
            firstChar = mailsortRecord.Postcode.Substring(0, 1);
            if (firstChar != letterIs)
            {
              if (letterIs != "")
              {
                pifFileAvailable = false;
                if (cn != null) cn.Close();
              }
              pifDb = pifFolder + @"\pif_" + firstChar.ToLower() + ".accdb";
              if (File.Exists(pifDb))
              {
                AccessDb accessDb = new AccessDb(pifDb, true);
                cn = accessDb.GetConnection();
                cn.Open();
                pifFileAvailable = true;
              }

              // The letter node is found or created on each letter change, even when that letter's
              // partition file is missing.
              pifIndexInitialLetter = Hlp.PifIndex.PifIndexInitialLetters.Find(x => x.InitialLetter == firstChar);
              if (pifIndexInitialLetter == null)
              {
                pifIndexInitialLetter = new PifIndexInitialLetter() { InitialLetter = firstChar };
                Hlp.PifIndex.PifIndexInitialLetters.Add(pifIndexInitialLetter);
              }
            }

            // When the partition file is absent nothing below runs, and this path applies no '9Z'
            // fallback. Such a record is written with an empty DPS and check digit.
            if (pifFileAvailable && (currentAddressLine1 != lastAddressLine1 || lastAddressLine1 == ""))
            {
              string requestPostcode = mailsortRecord.Outward.PadRight(4, ' ') + mailsortRecord.Inward;

              // The outward node is reused while consecutive records share an outward code and is
              // looked up again when the code changes.
              if (pifIndexOutward != null)
              {
                if (pifIndexOutward.Outward != mailsortRecord.Outward)
                {
                  pifIndexOutward = pifIndexInitialLetter.GetPifIndexOutward(mailsortRecord.Outward);
                }
              }
              else
              {
                pifIndexOutward = pifIndexInitialLetter.GetPifIndexOutward(mailsortRecord.Outward);
              }
              
              if (pifIndexOutward == null)
              {
                pifIndexOutward = new PifIndexOutward() { Outward = mailsortRecord.Outward };
                pifIndexInitialLetter.PifIndexOutwards.Add(pifIndexOutward);
              }


              // if in index, use
              PifIndexMatch pifIndexMatch = pifIndexOutward.GetMatch(mailsortRecord.Postcode, mailsortRecord.AddressLine1);
              // A hit uses the stored values as they are; they were already defaulted before they
              // were cached.
              if (pifIndexMatch != null)
              {
                dps = pifIndexMatch.Dps;
                checkDigit = pifIndexMatch.CheckDigit;
              }

              // if not in index, then get from PIF database
              else
              {
                if (dps == "")
                {
                  using (cmd = new OleDbCommand(sql, cn))
                  {
                    cmd.Parameters.AddWithValue("@Postcode", requestPostcode);
                    rdr = cmd.ExecuteReader();

                    pifRecords = new PifRecords();
                    while (rdr.Read())
                    {
                      PifRecord pifRecord = new PifRecord();

                      pifRecord.Postcode = Convert.ToString(rdr["Postcode"]);
                      pifRecord.Dps = Convert.ToString(rdr["Dps"]);
                      pifRecord.Checkdigit = Convert.ToString(rdr["Checkdigit"]);
                      pifRecord.Displaytext = Convert.ToString(rdr["Displaytext"]);
                      pifRecord.Add1 = Convert.ToString(rdr["Add1"]);
                      pifRecord.Add2 = Convert.ToString(rdr["Add2"]);
                      pifRecord.Add3 = Convert.ToString(rdr["Add3"]);
                      pifRecords.Add(pifRecord);
                    }
                    rdr.Close();
                    pifRecords.GetDps(mailsortRecord, ref dps, ref checkDigit);

                    if (pifRecords.LogText != "")
                    {
                      mailsortRecord.PifMatch = pifRecords.LogText + "(" + pifRecords.LogFunction + ")";
                    }
                    


                    // Defaults are applied before caching, so the index holds final values that
                    // later hits can use directly.
                    if (dps == "")
                    {
                      dps = "9Z";
                    }
                    if (checkDigit == "")
                    {
                      checkDigit = Hlp.GetCheckDigit(mailsortRecord.Outward + mailsortRecord.Inward + dps);
                    }

                    // add postcode to index
                    if (Hlp.PifIndex.MatchesCount < Hlp.PifIndex.MaxRecordsToKeep + 20000)
                    {
                      // MatchesCount is incremented by hand here, while CountMatches and
                      // RetireLapsedMatches recompute it. This entry is built with an object
                      // initializer only, so its entered time stays at DateTime's default.
                      pifIndexOutward.PifIndeMatches.Add(new PifIndexMatch() { Postcode = mailsortRecord.Postcode, AddressLine1 = mailsortRecord.AddressLine1, Dps = dps, CheckDigit = checkDigit });
                      Hlp.PifIndex.MatchesCount++;
                    }
                  }

                }
              }

              
            }
          }
          else  // this is for the rare occastion when the end user has updated the DPS data off line
          {
            // With matching disabled, the defaults are applied in this branch, because the
            // defaulting above runs only after a database query.
            dps = mailsortRecord.DPS;
            if (dps == "")
            {
              dps = "9Z";
            }
            if (checkDigit == "")
            {
              checkDigit = Hlp.GetCheckDigit(mailsortRecord.Outward + mailsortRecord.Inward + dps);
            }


            if (cn != null && cn.State == ConnectionState.Open)
              cn.Close();
          }

          mailsortRecord.DPS = dps;
          mailsortRecord.CheckDigit = checkDigit;




          lastAddressLine1 = currentAddressLine1;
          letterIs = firstChar;
        }
        else
        {
          if (Hlp.TestMode_RoyalMail_Accreditation)
          {
            if (mailsortRecord.DPS != "")
            {
              mailsortRecord.CheckDigit = "Z";
            }
          }
          else
          {
            mailsortRecord.DPS = "";
            mailsortRecord.CheckDigit = "";
          }
        }
        rowCount += 1;
        if (rowCount % 500 == 0 || rowCount == 1)
        {
          progressPercent = (rowCount * 100) / totalCount;
          Hlp.ProgressPercent = Convert.ToInt16(5 + (progressPercent * 0.85));
          Hlp.StatusBarMessage = string.Format("Matching DPS: {0}%", progressPercent.ToString("0")).PadRight(35, ' ');
          Hlp.DoEvents();
        }
      }

      // The loop closes a partition only on a letter change, so the last open connection is closed
      // here.
      if (cn != null && cn.State == ConnectionState.Open)
        cn.Close();
    }

  }
}
