/*
 * Loads a comma-separated mailing file into a list of MailsortRecord items and assigns each one a
 * selection code for sorting and label output. An import method reads the header row first and
 * finds the postcode, address, DPS, name, country and weight columns by their header text. It then
 * fills one record per data line from those positions, keeping the header itself as the first list
 * entry with Match -1. The match methods then try a lookup by outward code and inward sector, then
 * by town, then by county, and put sentinel codes on whatever is left; most of them act only on
 * records whose Match is 0. GetSelections groups records by the chosen code, and the column
 * indexes and error details live in public fields that all these steps share, so a header must be
 * processed before any data line or match method relies on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace IxleLix {
  /// <summary>
  /// Entry 0 is the header row once an import accepts it. GetSelections, GetSelectionsUnsorted and
  /// MatchDataXXX skip it by position, and the other match methods skip it because its Match is -1.
  /// </summary>
  public class MailsortRecords : List<MailsortRecord> {

    // Column names
    public string ColumnNames;
    /// <summary>
    /// Read only by ImportCsv3, where it must be true for the DPS column to be copied; readLine
    /// copies DPS whenever a DPS column exists.
    /// </summary>
    public bool DisablePifMatching;
    public bool runMixedWeights;

    // Error details
    public int ErrorNumber = 0;

    // Column heading counters
    public int PostcodeColumn = -1;
    /// <summary>
    /// All column indexes are zero-based positions in the split header, and -1 means not found. The
    /// import methods never reset them, and the postcode, Address1 and DPS searches run only while
    /// their field is still -1, so a second import on the same instance reuses the first file's
    /// positions.
    /// </summary>
    public int AddressNameColumn = -1;
    public int Address1Column = -1;
    /// <summary>
    /// Address2 to Address9 are not searched for by name; the header step fills them with the
    /// columns lying between Address1Column and PostcodeColumn.
    /// </summary>
    public int Address2Column = -1;
    public int Address3Column = -1;
    public int Address4Column = -1;
    public int Address5Column = -1;
    public int Address6Column = -1;
    public int Address7Column = -1;
    public int Address8Column = -1;
    public int Address9Column = -1;
    public int DpsColumn = -1;
    public int CountryColumn = -1;
    public int CustomerContentColumn = -1;
    public int WeightColumn = -1;

    // Error message - if returned then record count will be zero
    public string ErrorMessage = "";
    /// <summary>
    /// Set by ImportCsv to the first line after cleaning, whether or not that line was accepted as
    /// a header.
    /// </summary>
    public string TopRow = "";

    // Record import - returns number of records imported
    public long ImportCsv3(string filename, long maxRecords) {
      
      // Returns the number of list entries added, header included, so a header plus 20 data lines
      // returns 21. Any exception leaves this at 0, even though rows may already be in the list.
      long records = 0;
      // Decided from the header row alone. Once set, every later row gets the quote and semicolon
      // repairs; if the header has none of the trigger characters, only the header itself is
      // repaired.
      bool fixdata = false;
      // Field count of the header; a data line that splits into fewer fields is treated as broken
      // across two physical lines.
      long shortest = 0;

      try {
        
        StreamReader sr = new StreamReader(filename);
        // Counts entries added so far, header included, so it is 0 exactly while the header is
        // being read and also serves as the ImportID of the next record.
        int idCount = 0;

        string[] ss = null;
        string rowData = "";

        while (!sr.EndOfStream) {
          rowData = sr.ReadLine().Trim();
          // Blank lines are dropped before any counting, so they never reach the header check.
          if (rowData.Length > 0) {
            
            // Fix bad data in CSV file
            if (fixdata || idCount == 0) {
              if (!fixdata) {
                if (rowData.Contains("\"\"") || rowData.Contains(";") || rowData.Contains("�")) {
                  fixdata = true;
                }
              }
              // The replacements run in this order: empty quoted fields first, then doubled quotes
              // next to a comma, then any remaining doubled quote becomes one quote, and finally
              // semicolons become commas. For example, a,"",b becomes a,,b and a;b;c becomes
              // a,b,c.
              rowData = rowData.Replace(",\"\",", ",,");
              rowData = rowData.Replace("\"\",", ",");
              rowData = rowData.Replace(",\"\"", ",");
              rowData = rowData.Replace("\"\"", "\"");
              rowData = rowData.Replace(";", ",");
            }
            
            // Tidy up other problems
            rowData = rowData.Replace("�", "");
            
            // Split data on comma
            MailsortRecord o = new MailsortRecord();
            // The field count from this split drives both the line-joining and the header logic
            // below.
            ss = Hlp.SplitSpecial(rowData, ",");
            
            if (idCount > 0) {
              
              // Break if we have done enough
              if (idCount > maxRecords) {
                break;
              }


              // Join lines if we have to
              if (ss.Length < shortest && !sr.EndOfStream) {
                string moreRowData = sr.ReadLine().Trim();
                string[] moreSs = Hlp.SplitSpecial(moreRowData, ",");
                if (moreSs.Length == shortest) {
                  ss = moreSs;
                  rowData = moreRowData;
                }
                else if (moreSs.Length < shortest) {
                  moreSs = Hlp.SplitSpecial(rowData + moreRowData, ",");
                  if (moreSs.Length == shortest) {
                    ss = moreSs;
                    rowData = rowData + moreRowData;
                  }
                }
              }

            }
            

            // First line of data is the heading so we check it for a valid list of columns 
            if (idCount == 0) {
              // The order is required: FindAddress1Column only accepts columns inside a window to
              // the left of PostcodeColumn, so the postcode search must run first.
              shortest = ss.Length;
              // Match -1 marks this entry as the header, so the match methods that look for 0 pass
              // over it.
              o.Match = -1;
              FindPostcodeColumn(ss);
              FindAddress1Column(ss);
              FindDPSColumn(ss);
              FindOtherColumns(ss);
              
              // Set columns
              if (PostcodeColumn >= 0) {
                ColumnNames = rowData;
                
                // Rework address columns if we found postcode
                if (Address1Column >= 0) {
                  // Columns strictly between Address1 and the postcode become Address2 onward.
                  // With Address1 at 2 and the postcode at 6, columns 3, 4 and 5 become Address2,
                  // Address3 and Address4. Address1 is found at most nine columns left of the
                  // postcode, so at most eight columns follow it and Address9 is the last one
                  // needed.
                  for (int x = Address1Column + 1; x < PostcodeColumn; x++) {
                    if (x == Address1Column + 1) {
                      Address2Column = x;
                    }
                    else if (x == Address1Column + 2) {
                      Address3Column = x;
                    }
                    else if (x == Address1Column + 3) {
                      Address4Column = x;
                    }
                    else if (x == Address1Column + 4) {
                      Address5Column = x;
                    }
                    else if (x == Address1Column + 5) {
                      Address6Column = x;
                    }
                    else if (x == Address1Column + 6) {
                      Address7Column = x;
                    }
                    else if (x == Address1Column + 7) {
                      Address8Column = x;
                    }
                    else if (x == Address1Column + 8) {
                      Address9Column = x;
                    }
                  }
                }
              }
              else {
                // Without a postcode column the import stops before the header is added, so
                // idCount and the return value stay 0. The error number is chosen in order: 11
                // when no Address1 column is known, 12 when the header has fewer than four commas,
                // and 10 otherwise.
                if (Address1Column == -1) {
                  ErrorNumber = 11;
                  ErrorMessage = "Top row does not appear to contain valid column names. Please ensure that the file complies with all the naming requirements listed on the upload page before trying again.";
                  break;
                }
                else if (Hlp.ContainsCount(rowData, ",") < 4) {
                  ErrorNumber = 12;
                  ErrorMessage = "Data file does not appear to be comma separated. Please ensure that the file complies with all the naming requirements listed on the upload page before trying again.";
                  break;
                }
                else {
                  ErrorNumber = 10;
                  ErrorMessage = "Postcode column not found. Please ensure that the file complies with all the naming requirements listed on the upload page before trying again.";
                  break;
                }
              }
            }

            // Initialise import fields
            o.ImportID = idCount;
            if (idCount > 0) {
              // Field reads are wrapped so that a row shorter than a known column index throws
              // into the empty catch. Fields assigned before the failing index keep their values,
              // and the row is still added if it has data.
              try {
                Hlp.SetOutwardInward(o, ss[PostcodeColumn].ToUpper().Trim());      // Load postcode

                if (DisablePifMatching && DpsColumn >= 0) {
                  o.DPS = ss[DpsColumn].ToUpper().Trim();
                }

                if (CustomerContentColumn >= 0) {
                  o.CustomerContent = ss[CustomerContentColumn].ToUpper().Trim();
                }
                if (AddressNameColumn >= 0) {
                  o.AddressName = ss[AddressNameColumn].Trim();
                }
                if (Address1Column >= 0) {
                  o.AddressLine1 = ss[Address1Column].Trim();
                }
                if (Address2Column >= 0) {
                  o.AddressLine2 = ss[Address2Column].Trim();
                }
                if (Address3Column >= 0) {
                  o.AddressLine3 = ss[Address3Column].Trim();
                }
                if (Address4Column >= 0) {
                  o.AddressLine4 = ss[Address4Column].Trim();
                }
                if (Address5Column >= 0) {
                  o.AddressLine5 = ss[Address5Column].Trim();
                }
                if (Address6Column >= 0) {
                  o.AddressLine6 = ss[Address6Column].Trim();
                }
                if (Address7Column >= 0) {
                  o.AddressLine7 = ss[Address7Column].Trim();
                }
                if (Address8Column >= 0) {
                  o.AddressLine8 = ss[Address8Column].Trim();
                }
                if (Address9Column >= 0) {
                  o.AddressLine9 = ss[Address9Column].Trim();
                }
                if (CountryColumn >= 0) {
                  o.Country = ss[CountryColumn].Trim().ToUpper();
                }
                if (WeightColumn >= 0) {
                  // Weight is set only when Hlp.IsNumeric accepts the trimmed text.
                  // Convert.ToInt64 throws on text that is not a whole number, and such a throw
                  // lands in the empty catch, leaving Weight unset.
                  if (Hlp.IsNumeric(ss[WeightColumn].Trim())) {
                    o.Weight = Convert.ToInt64(ss[WeightColumn].Trim());
                  }
                }
                
                o.CheckDigit = "";
              }
              catch { }
            }
            
            // Add row if any values in row
            bool hasData = false;
            // A row whose split fields are all empty is dropped and does not advance idCount.
            foreach (string s in ss) {
              if (s != "") {
                hasData = true;
                break;
              }
            }

            if (hasData) {
              o.RowData = rowData;
              Add(o);
              idCount++;
              // Progress is posted after the first entry and then after every 50th, with
              // Hlp.DoEvents called after each message.
              if (idCount % 50 == 0 || idCount == 1) {
                Hlp.StatusBarMessage = string.Format("Importing records: {0}", idCount.ToString());
                Hlp.DoEvents();
              }
            }
          }
        }
        
        Hlp.StatusBarMessage = string.Format("Data import complete: {0}", idCount.ToString());
        Hlp.DoEvents();

        records = idCount;
        sr.Close();
        sr.Dispose();
      }
      catch (Exception ex) {
        ex.ToString();
      }

      return records;
    }

    // Record import - returns number of records imported
    public long ImportCsv(string filename, long maxrecords) {
      
      // Like ImportCsv3, this returns the number of entries added, header included, and returns 0
      // when any exception occurs. It differs in how it rejoins broken lines and in when progress
      // is reported.
      long records = 0;
      bool fixdata = false;
      long shortest = 0;

      try {
        
        StreamReader sr = new StreamReader(filename);
        // idCount stays 0 until a header passes readLineFirst, so every line up to an accepted
        // header is tried as the header.
        long idCount = 0;

        string[] ss = null;
        string rowData = "";
        // Holds the first half of a line broken across two physical lines until its continuation
        // arrives; an empty value means nothing is pending.
        string part2Raw = "";

        while (!sr.EndOfStream) {
          rowData = sr.ReadLine().Trim();
          // fixdata is passed by reference, so the decision made on the header row carries over to
          // every later row.
          rowData = fixData(ref fixdata, rowData, idCount);

          // Split data on comma
          ss = Hlp.SplitSpecial(rowData, ",");
            
          // First line of data is the heading so we check it for a valid list of columns 
          if (idCount == 0) {
            
            // Set maximum correct split length, use to join split lines
            shortest = ss.Length;
            
            // Read data for first record
            MailsortRecord mr = readLineFirst(ss, rowData);
            // The header entry is added with ImportID 0 and advances idCount, so the first data
            // record gets ImportID 1.
            if (mr != null) {
              mr.ImportID = idCount;
              idCount++;
              Add(mr);              
            }

            // Save top row
            TopRow = rowData;
            
          } else if (ss.Length < shortest) {

            // The first short line is held back. The next short line is appended to it with no
            // separator and re-split, and the pair becomes one record only if the join has exactly
            // the header's field count. part2Raw is cleared either way, so a pair that fails is
            // dropped.
            if (part2Raw == "") {
              part2Raw = rowData;
            } else {
              string wholeLine = part2Raw + rowData;
              ss = Hlp.SplitSpecial(wholeLine, ",");
              if (ss.Length == shortest) {
                MailsortRecord mr1 = readLine(ss, wholeLine);
                if (mr1 != null) {
                  mr1.ImportID = idCount;
                  Add(mr1);
                  idCount++;
                }
              }
              part2Raw = "";
            }
            
          } else {
            // Lines with the header's field count or more are read directly, and an accepted line
            // also discards any pending first half in part2Raw.
            MailsortRecord mr = readLine(ss, rowData);
            if (mr != null) {
              mr.ImportID = idCount;
              Add(mr);
              // The check runs before idCount is incremented, so the messages show counts 1, 50,
              // 100 and so on; ImportCsv3 checks after adding, so its count includes the header.
              if (idCount % 50 == 0 || idCount == 1) {
                Hlp.StatusBarMessage = string.Format("Importing records: {0}", idCount.ToString());
                Hlp.DoEvents();
              }
              idCount++;
              part2Raw = "";
            }
            

          }

        }
        
        Hlp.StatusBarMessage = string.Format("Data import complete: {0}", idCount.ToString());
        Hlp.DoEvents();
      
        records = idCount;
        sr.Close();
        sr.Dispose();
      
      }
      catch (Exception ex) {
        ex.ToString();
      }

      return records;
    }

    /// <summary>
    /// Returns the repaired line and may set fixdata. The check for doubled quotes, semicolons or
    /// the odd character happens only on row 0, and once fixdata is true the same replacements as
    /// ImportCsv3 run on every row. The odd character is removed from every row whatever the flag
    /// says.
    /// </summary>
    private string fixData(ref bool fixdata, string rowData, long rowCount) {
      
      string newRowData = rowData;

      // Fix bad data in CSV file
      if (fixdata || rowCount == 0) {
        if (!fixdata) {
          if (newRowData.Contains("\"\"") || newRowData.Contains(";") || newRowData.Contains("�")) {
            fixdata = true;
          }
        }
        newRowData = newRowData.Replace(",\"\",", ",,");
        newRowData = newRowData.Replace("\"\",", ",");
        newRowData = newRowData.Replace(",\"\"", ",");
        newRowData = newRowData.Replace("\"\"", "\"");
        newRowData = newRowData.Replace(";", ",");
      }

      // Tidy up other problems
      newRowData = newRowData.Replace("�", "");

      return newRowData;
    }

    /// <summary>
    /// Processes the header by running the column searches in the required postcode-first order.
    /// When a postcode column is found it returns an entry for the header with Match -1; otherwise
    /// it returns null and sets ErrorNumber and ErrorMessage. An empty line returns null and sets
    /// no error.
    /// </summary>
    private MailsortRecord readLineFirst(string[] columns, string rowData) {
      
      MailsortRecord m = null;
      
      if (rowData.Length > 0) {
              
        MailsortRecord mr = new MailsortRecord();
        FindPostcodeColumn(columns);
        FindAddress1Column(columns);
        FindDPSColumn(columns);
        FindOtherColumns(columns);
        
        // Set columns
        if (PostcodeColumn >= 0) {
          ColumnNames = rowData;
          
          // Rework address columns if we found postcode
          if (Address1Column >= 0) {
            for (int x = Address1Column + 1; x < PostcodeColumn; x++) {
              if (x == Address1Column + 1) {
                Address2Column = x;
              }
              else if (x == Address1Column + 2) {
                Address3Column = x;
              }
              else if (x == Address1Column + 3) {
                Address4Column = x;
              }
              else if (x == Address1Column + 4) {
                Address5Column = x;
              }
              else if (x == Address1Column + 5) {
                Address6Column = x;
              }
              else if (x == Address1Column + 6) {
                Address7Column = x;
              }
              else if (x == Address1Column + 7) {
                Address8Column = x;
              }
              else if (x == Address1Column + 8) {
                Address9Column = x;
              }
            }
          }
          
          // Save details
          mr.Match = -1;
          mr.ImportID = 0;
          mr.RowData = rowData;
          m = mr;
        
        }
        else {
          if (Address1Column == -1) {
            ErrorNumber = 11;
            ErrorMessage = "Top row does not appear to contain valid column names. Please ensure that the file complies with all the naming requirements listed on the upload page before trying again.";
          }
          else if (Hlp.ContainsCount(rowData, ",") < 4) {
            ErrorNumber = 12;
            ErrorMessage = "Data file does not appear to be comma separated. Please ensure that the file complies with all the naming requirements listed on the upload page before trying again.";
          }
          else {
            ErrorNumber = 10;
            ErrorMessage = "Postcode column not found. Please ensure that the file complies with all the naming requirements listed on the upload page before trying again.";
          }
        } 
      }
      return m;
    }

    /// <summary>
    /// Builds one record from the split fields, using the column indexes set by the header. Returns
    /// null for an empty line or when every field is empty. An index past the end of a short row
    /// throws into the empty catch, which keeps the fields read so far, and the record is still
    /// returned.
    /// </summary>
    private MailsortRecord readLine(string[] columns, string rowData) {
      
      MailsortRecord m = null;

      if (rowData.Length > 0) {
        
        MailsortRecord mr = new MailsortRecord();
        try {
          Hlp.SetOutwardInward(mr, columns[PostcodeColumn].ToUpper().Trim());      // Load postcode

          if (DpsColumn >= 0) {
            mr.DPS = columns[DpsColumn].ToUpper().Trim();
          }

          if (CustomerContentColumn >= 0) {
            mr.CustomerContent = columns[CustomerContentColumn].ToUpper().Trim();
          }
          if (AddressNameColumn >= 0) {
            mr.AddressName = columns[AddressNameColumn].Trim();
          }
          if (Address1Column >= 0) {
            mr.AddressLine1 = columns[Address1Column].Trim();
          }
          if (Address2Column >= 0) {
            mr.AddressLine2 = columns[Address2Column].Trim();
          }
          if (Address3Column >= 0) {
            mr.AddressLine3 = columns[Address3Column].Trim();
          }
          if (Address4Column >= 0) {
            mr.AddressLine4 = columns[Address4Column].Trim();
          }
          if (Address5Column >= 0) {
            mr.AddressLine5 = columns[Address5Column].Trim();
          }
          if (Address6Column >= 0) {
            mr.AddressLine6 = columns[Address6Column].Trim();
          }
          if (Address7Column >= 0) {
            mr.AddressLine7 = columns[Address7Column].Trim();
          }
          if (Address8Column >= 0) {
            mr.AddressLine8 = columns[Address8Column].Trim();
          }
          if (Address9Column >= 0) {
            mr.AddressLine9 = columns[Address9Column].Trim();
          }
          if (CountryColumn >= 0) {
            mr.Country = columns[CountryColumn].Trim().ToUpper();
          }
          if (WeightColumn >= 0) {
            if (Hlp.IsNumeric(columns[WeightColumn].Trim())) {
              mr.Weight = Convert.ToInt64(columns[WeightColumn].Trim());
            }
          }
                
          mr.CheckDigit = "";
        }
        catch { }

        // Add row if any values in row
        bool hasData = false;
        foreach (string s in columns) {
          if (s != "") {
            hasData = true;
            break;
          }
        }

        if (hasData) {
          mr.RowData = rowData;
          m = mr;
        }
      }
      return m;
    }

    /// <summary>
    /// Searches run from strictest to loosest, each only while PostcodeColumn is still -1: the
    /// exact word, exact spaced or underscored forms, any header containing those forms,
    /// postal-code forms, and finally short and zip synonyms. Each pass walks the header right to
    /// left while i counts down, so the last assignment wins and the leftmost match is kept. With
    /// postcode headers at 3 and 7, column 7 is set first and then replaced by 3.
    /// </summary>
    private void FindPostcodeColumn(string[] columns) {
      
      string h = "";
      int i = columns.Length - 1;

      if (PostcodeColumn == -1) {
        i = columns.Length - 1;
        foreach (string s in columns.Reverse()) {
          h = s.ToLower();
          // Headers are lower-cased but not trimmed here, so a header with surrounding spaces
          // falls through to the passes that test for containment.
          if (h == "postcode") {
            PostcodeColumn = i;
          }
          i--;
        }
      }
        
      if (PostcodeColumn == -1) {
        i = columns.Length - 1;
        foreach (string s in columns.Reverse()) {
          h = s.ToLower();
          if (h == "post code" || h == "post_code") {
            PostcodeColumn = i;
          }
          i--;
        }
      }

      if (PostcodeColumn == -1) {
        i = columns.Length - 1;
        foreach (string s in columns.Reverse()) {
          h = s.ToLower();
          if (h.Contains("postcode") || h.Contains("post code") || h.Contains("post_code")) {
            PostcodeColumn = i;
          }
          i--;
        }
      }

      if (PostcodeColumn == -1) {
        i = columns.Length - 1;
        foreach (string s in columns.Reverse()) {
          h = s.ToLower();
          if (h.Contains("postalcode") || h.Contains("postal code") || h.Contains("postal_code")) {
            PostcodeColumn = i;
          }
          i--;
        }
      }

      if (PostcodeColumn == -1) {
        i = columns.Length - 1;
        foreach (string s in columns.Reverse()) {
          h = s.ToLower();
          if (h == "pcode" || h == "p code" || h == "p_code" || h == "zip" || h == "zipcode" || h == "zip code" || h == "zip_code" || h == "postcd" || h == "post cd" || h == "post_cd" || h == "pcd" || h == "p_cd") {
            PostcodeColumn = i;
          }
          i--;
        }
      }
    }

    /// <summary>
    /// Uses the same strict-then-loose, leftmost-wins scheme as the postcode search, with headers
    /// trimmed first. Only exact matches are accepted, and nothing changes if DpsColumn was already
    /// set.
    /// </summary>
    private void FindDPSColumn(string[] columns) {
      
      string h = "";
      int i = columns.Length - 1;

      if (DpsColumn == -1) {
        i = columns.Length - 1;
        foreach (string s in columns.Reverse()) {
          h = s.Trim().ToLower();
          if (h == "dps") {
            DpsColumn = i;
          }
          i--;
        }
      }
        
      if (DpsColumn == -1) {
        i = columns.Length - 1;
        foreach (string s in columns.Reverse()) {
          h = s.Trim().ToLower();
          if (h == "d p s" || h == "dpscode" || h == "dps code" || h == "deliverypointsuffix" || h == "delivery point suffix") {
            DpsColumn = i;
          }
          i--;
        }
      }

    }

    /// <summary>
    /// Address1 must lie within nine columns left of the postcode: column i is accepted only when
    /// PostcodeColumn - 10 &lt; i &lt; PostcodeColumn, so with the postcode at 12, columns 3 to 11
    /// qualify. If PostcodeColumn is -1 no column can pass. Later passes loosen the header text,
    /// and the final fallback accepts headers containing house, building or unit within eight
    /// columns. As in the other searches, the leftmost qualifying header wins.
    /// </summary>
    private void FindAddress1Column(string[] columns) {
        
      string h = "";
      int i = columns.Length - 1;

      if (Address1Column == -1) {
        foreach (string s in columns.Reverse()) {
          h = s.ToLower();
          if (h == "address1") {
            if ((i < PostcodeColumn) && (i > (PostcodeColumn - 10))) {
              Address1Column = i;
            }
          }
          i--;
        }
      }
        
      if (Address1Column == -1) {
        i = columns.Length - 1;
        foreach (string s in columns.Reverse()) {
          h = s.ToLower();
          if (h == "address 1" || h == "address line 1") {
            if ((i < PostcodeColumn) && (i > (PostcodeColumn - 10))) {
              Address1Column = i;
            }
          }
          i--;
        }
      }

      if (Address1Column == -1) {
        i = columns.Length - 1;
        foreach (string s in columns.Reverse()) {
          h = s.ToLower();
          if (h == "a1" || h == "add1" || h == "add 1" || h == "add_1" || h == "addr1" || h == "addr 1" || h == "addr_1" || h == "addr[1]" || h == "addr(1)" || h == "address1" || h == "address 1" || h == "address_1" || h == "addr[1]" || h == "addr(1)" || h == "addressline1" || h == "addressline 1" || h == "addressline_1" || h == "addressline[1]" || h == "addressline(1)" || h == "address line1" || h == "address_line1" || h == "address line 1" || h == "address_line_1" || h == "address line[1]" || h == "address line(1)" || h == "addresspart1" || h == "address part 1") {
            if ((i < PostcodeColumn) && (i > (PostcodeColumn - 10))) {
              Address1Column = i;
            }
          }
          i--;
        }
      }

      if (Address1Column == -1) {
        i = columns.Length - 1;
        foreach (string s in columns.Reverse()) {
          h = s.ToLower();
          if (h == "a1" || h == "add1" || h == "add 1" || h == "add_1" || h.Contains("addr1") || h.Contains("addr 1") || h.Contains("addr_1") || h.Contains("addr[1]") || h.Contains("addr(1)") || h.Contains("address1") || h.Contains("address 1") || h.Contains("address_1") || h.Contains("addr[1]") || h.Contains("addr(1)") || h.Contains("addressline1") || h.Contains("addressline 1") || h.Contains("addressline_1") || h.Contains("addressline[1]") || h.Contains("addressline(1)") || h.Contains("address line1") || h.Contains("address line 1") || h.Contains("address_line_1") || h.Contains("address line[1]") || h.Contains("address line(1)")) {
            if ((i < PostcodeColumn) && (i > (PostcodeColumn - 10))) {
              Address1Column = i;
            }
          }
          i--;
        }
      }
        
      if (Address1Column == -1) {
        i = columns.Length - 1;
        foreach (string s in columns.Reverse()) {
          if ((i < PostcodeColumn) && (i > (PostcodeColumn - 9))) {
            h = s.ToLower();
            if (h.Contains("house") || h.Contains("building") || h.Contains("unit")) {
              Address1Column = i;
            }
          }
          i--;
        }
      }
    }

    /// <summary>
    /// A single right-to-left pass sets each field to the leftmost header with an exact, trimmed
    /// match. Unlike the other searches it has no -1 guard, so it overwrites a value whenever a
    /// matching header exists. All the name synonyms feed AddressNameColumn, so the leftmost of
    /// them wins whichever word it uses.
    /// </summary>
    private void FindOtherColumns(string[] columns) {
      
      string h = "";
      int i = columns.Length - 1;

      foreach (string s in columns.Reverse()) {
        h = s.Trim().ToLower();
        if (h == "name" || h == "addressee") {
          AddressNameColumn = i;
        }
        if (h == "contact" || h == "salutation") {
          AddressNameColumn = i;
        }
        if (h == "contactname" || h == "contact name") {
          AddressNameColumn = i;
        }
        if (h == "fullname" || h == "full name") {
          AddressNameColumn = i;
        }
        if (h == "addressname" || h == "address name") {
          AddressNameColumn = i;
        }
        if (h == "mailingname" || h == "mailing name") {
          AddressNameColumn = i;
        }
        if (h == "labelname" || h == "label name") {
          AddressNameColumn = i;
        }
        if (h == "country") {
          CountryColumn = i;
        }
        if( h == "itemweight" || h == "itemweights" || h == "item weight" || h == "item weights" ) {
          WeightColumn = i;
        }
        i--;
      }
        
    }
    
    /// <summary>
    /// First matching stage: each record with Match 0 is looked up by outward code and inward
    /// sector. A positive SelectionCode stores the direct code and zone and sets Match to 1;
    /// anything else leaves the record at 0 for the town and county stages. The outward format is
    /// checked only when the full postcode format fails.
    /// </summary>
    public void MatchData1() {
      
      long l = 0;
      
      if (this.Count > 0) {
        foreach (MailsortRecord m in this) {
          if (m.Match == 0) {
            m.PostcodeFormatIsValid = Hlp.IsValidPostcodeFormat(m.Postcode);
            if (!m.PostcodeFormatIsValid) {
              m.OutwardPostcodeIsValid = Hlp.IsValidOutwardFormat(m.Outward);
            }
            Sort1Record sr = Hlp.Mailsort.SystemData.GetSort1(m.Outward, m.InwardSector);
            long directCode = sr.SelectionCode;
              if (directCode > 0) {
                m.DirectCode = directCode;
                m.Zone = sr.Zone;
                m.Match = 1;
              }
          }

          l++;
          // Counts all entries, including those already matched, so Hlp.DoEvents runs on the first
          // entry and on every 5000th.
          if (l % 5000 == 0 || l == 1) {
            Hlp.DoEvents();
          }

        }
      }
    }

    /// <summary>
    /// Derives town and county for unmatched records from the raw line, ready for MatchTown and
    /// MatchCounty, which rely on it having run first. The line is re-split with quotes stripped,
    /// then up to five columns left of the postcode are scanned, from the nearest to the farthest.
    /// </summary>
    public void UpdateCountyTown() {
      if (this.Count > 0) {
        foreach (MailsortRecord m in this) {
          if (m.Match == 0) {
            String town = "";
            String county = "";
            try {
              string[] cols = Hlp.SplitSpecial(m.RowData, ",").Select(c => c.Replace("\"", "")).ToArray();
              if (cols.Length >= PostcodeColumn) {
                for (int x = PostcodeColumn-1; x > PostcodeColumn-6; x--) {
                  if (x < 0) {
                    break;
                  }
                  // At the first non-empty column, that column is taken as the county and the
                  // column before it as the town. With the postcode at 8, KENT in column 7 and
                  // MAIDSTONE in column 6, the county is KENT, the town is MAIDSTONE and the scan
                  // stops. If either value is empty, the scan moves further left and tries again.
                  if (cols[x] != "") {
                    try {
                      county = cols[x].Trim().ToUpper();
                      // At x = 0 there is no column before it, so this read throws; the catch
                      // keeps the county just read and leaves town as it was.
                      town = cols[x-1].Trim().ToUpper();
                      if (county != "" || town != "") {
                        // Values ending in SHIRE or a street word are replaced with XXX, which
                        // MatchTown and MatchCounty skip, so such values are never looked up.
                        if (county.EndsWith("SHIRE") || county.EndsWith("ROAD") || county.EndsWith("CLOSE") || county.EndsWith("AVENUE") || county.EndsWith("STREET") || county.EndsWith("ST.") || county.EndsWith("RD.")) {
                          county = "XXX";
                        }
                        if (town.EndsWith("SHIRE") || town.EndsWith("ROAD") || town.EndsWith("CLOSE") || town.EndsWith("AVENUE") || town.EndsWith("STREET") || town.EndsWith("ST.") || town.EndsWith("RD.")) {
                          town = "XXX";
                        }
                        // Both values are cut to their first ten characters and then trimmed
                        // before any lookup, so NORTHAMPTON becomes NORTHAMPTO.
                        if (county.Length > 10) {
                          county = county.Substring(0,10).Trim();
                        }
                        if (town.Length > 10) {
                          town = town.Substring(0,10).Trim();
                        }
                        if( (county != "" && town != "")) {
                          break;
                        }
                      }
                    }
                    catch (Exception ex) {
                      string stEx = ex.Message;
                    }

                  }
                }
              }
            }
            catch (Exception ex) {
              string stEx = ex.Message;
            }
            // Both fields are written even when nothing was found, leaving empty strings that the
            // later stages skip.
            m.County = county;
            m.Town = town;
          }
        }
      }

    }

    /// <summary>
    /// Second stage, run after UpdateCountyTown. A record still at Match 0, with a usable town that
    /// IsSort4_Exception does not flag, takes a positive SelectionCode from GetSort4 as its
    /// ResidueCode and gets Match 3.
    /// </summary>
    public void MatchTown() {
      if (this.Count > 0) {
        long ssc = 0;
        foreach (MailsortRecord m in this) {
          if (m.Match == 0) {
            if (m.Town != "" && m.Town != "XXX" && !Hlp.Mailsort.SystemData.IsSort4_Exception(m.Town)) {
              ssc = 0;
              ssc = Hlp.Mailsort.SystemData.GetSort4(m.Town).SelectionCode;
              if (ssc > 0) {
                m.ResidueCode = ssc;
                m.Match = 3;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Third stage, run after MatchTown so that only records the town lookup missed are tried. It
    /// does the same lookup on County and marks success with Match 4.
    /// </summary>
    public void MatchCounty() {
      if (this.Count > 0) {
        long ssc = 0;
        foreach (MailsortRecord m in this) {
          if (m.Match == 0) {
            if (m.County != "" && m.County != "XXX" && !Hlp.Mailsort.SystemData.IsSort4_Exception(m.County)) {
              ssc = 0;
              ssc = Hlp.Mailsort.SystemData.GetSort4(m.County).SelectionCode;
              if (ssc > 0) {
                m.ResidueCode = ssc;
                m.Match = 4;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Final stage: records still at Match 0 get the sentinel codes 99999 and 999, so GetSelections
    /// files them under selection 99999 through DirectCode. Their Match stays 0.
    /// </summary>
    public void MatchNone() {
      if (this.Count > 0) {
        foreach (MailsortRecord m in this) {
          if (m.Match == 0) {
            m.DirectCode = 99999;
            m.ResidueCode = 999;
            m.FinalSSC = 99999;
          }
        }
      }
    }

    public void CalculatePreSortationStatistics() {

      long totals = 0;
      long passed1 = 0;
      long passed2 = 0;
      long rejects = 0;
      long rejectsPs = 0;
      long rejectsO = 0;
      long rejectsNone = 0;
      
      if (this.Count > 0) {
        foreach (MailsortRecord m in this) {
          if (m.Match >= 0) {
            totals++;
            if (m.Match == 0) {
              rejects++;
            }
            else if (m.Match == 1) {
              passed1++;
            }
            else if (m.Match == 3 || m.Match == 4 || m.Match == 5) {
              passed2++;
            }
            if (m.Match > 0) {
              if (m.PostcodeFormatIsValid) {
                rejectsPs++;
              }
              else if (m.Outward != "" && m.Inward == "") {
                rejectsO++;
              }
              else if (m.Postcode == "") {
                rejectsNone++;
              }
            }
          }
        }
      }

    }

    /// <summary>
    /// Runs all matching stages in one pass over every entry except the first, without checking
    /// Match first. When the outward and inward sector lookup fails, it scans up to five columns
    /// left of the postcode. At each non-empty column it tries the town (the column before) and
    /// then the county (the column itself), stopping at the first positive code. Here a town match
    /// sets Match 4 and a county match Match 5, and suffix words blank the value instead of marking
    /// it XXX.
    /// </summary>
    public void MatchDataXXX() {
      if (this.Count > 0) {
        int c = 0;
        foreach (MailsortRecord m in this) {
          if (c++ > 0) {
            
            m.PostcodeFormatIsValid = Hlp.IsValidPostcodeFormat(m.Postcode);
            
            long directCode = Hlp.Mailsort.SystemData.GetSort1(m.Outward, m.InwardSector).SelectionCode;

            if (directCode > 0) {
              m.DirectCode = directCode;
              m.Match = 1;
            } 
            else {
              String town = "";
              String county = "";
              string[] cols = Hlp.SplitSpecial(m.RowData, ",").Select(col => col.Replace("\"", "")).ToArray();
              
              for (int x = PostcodeColumn - 1; x > PostcodeColumn - 6; x--) {
                if (x < 0) {
                  break;
                }
                // Unlike UpdateCountyTown, a bounds check guards the column, x = 0 gives an empty
                // town instead of throwing, and a column where neither lookup succeeds does not
                // stop the scan.
                if (x < cols.Length && cols[x] != "") {
                  county = cols[x].Trim().ToUpper();
                  town = x > 0 ? cols[x - 1].Trim().ToUpper() : "";
                  
                  if (county.EndsWith("SHIRE") || county.EndsWith("ROAD") || county.EndsWith("CLOSE") || county.EndsWith("AVENUE") || county.EndsWith("STREET") || county.EndsWith("ST.") || county.EndsWith("RD.")) {
                    county = "";
                  }
                  if (town.EndsWith("SHIRE") || town.EndsWith("ROAD") || town.EndsWith("CLOSE") || town.EndsWith("AVENUE") || town.EndsWith("STREET") || town.EndsWith("ST.") || town.EndsWith("RD.")) {
                    town = "";
                  }
                  if (town != "" && !Hlp.Mailsort.SystemData.IsSort4_Exception(town)) {
                    if (town.Length > 10) {
                      town = town.Substring(0, 10).Trim();
                    }
                    directCode = Hlp.Mailsort.SystemData.GetSort4(town).SelectionCode;
                    if (directCode > 0) {
                      m.ResidueCode = directCode;
                      m.Match = 4;
                      // Only the town is stored on the record; a county match sets ResidueCode and
                      // Match but leaves County untouched.
                      m.Town = town;
                      break;
                    }
                  }
                  if (directCode == 0 && county != "" && !Hlp.Mailsort.SystemData.IsSort4_Exception(county)) {
                    if (county.Length > 10) {
                      county = county.Substring(0, 10).Trim();
                    }
                    directCode = Hlp.Mailsort.SystemData.GetSort4(county).SelectionCode;
                    if (directCode > 0) {
                      m.ResidueCode = directCode;
                      m.Match = 5;
                      break;
                    }
                  }
                }
              }
            }

            // Records that no stage matched get the same sentinel codes as MatchNone.
            if (m.Match == 0) {
              m.DirectCode = 99999;
              m.ResidueCode = 999;
              m.FinalSSC = 99999;
            }

          }
        }
      }


    }

    /// <summary>
    /// Groups records by selection code, skipping the first entry as the header. DirectCode is
    /// preferred, and ResidueCode is used only when no direct code is positive; records with
    /// neither positive are left out of every selection. Returns null for an empty list, and totals
    /// are calculated once, after all records are placed.
    /// </summary>
    public Selections GetSelections() {
      
      Selections selections = null;
      
      if (this.Count > 0) {
        selections = new Selections();
        int c = 0;
        foreach (MailsortRecord m in this) {
          if (c++ > 0) {
            long selectionCode = 0;
            if (m.DirectCode > 0) {
              selectionCode = m.DirectCode;
            }
            else if (m.ResidueCode > 0) {
              selectionCode = m.ResidueCode;
            }
            if (selectionCode > 0) {
              selections.GetSelection(selectionCode).MailsortRecords.Add(m);
            }
          }
        }
        selections.CalculateTotals();
      }

      return selections;

    }

    /// <summary>
    /// Puts every entry except the first into selection 99999, the same code that MatchNone
    /// assigns. Returns null for an empty list.
    /// </summary>
    public Selections GetSelectionsUnsorted() {

      Selections selections = null;
      
      if (this.Count > 0) {
        selections = new Selections();
        int c = 0;
        foreach (MailsortRecord m in this) {
          if (c++ > 0) {
            selections.GetSelection(99999).MailsortRecords.Add(m);
          }
        }
        selections.CalculateTotals();
      }

      return selections;
    }
    
    /// <summary>
    /// Writes labels through Labels.Mso_Labels_Avery_L7992, passing the whole list with its header
    /// entry and a count of 100 for a sample or the full list size otherwise. Any exception is
    /// stored in the Response with its message instead of being thrown, and Success is set true
    /// only when the label call returns.
    /// </summary>
    public Response ExportPDF_Labels(string foldername, string filename, string LabelType, bool sample) {
      
      Response r = new Response();
      long totalQty = this.Count;

      // Reset progress bar
      Hlp.ProgressPercent = 0;
      Hlp.DoEvents();
      
      try {
        
        Labels l = new Labels();
        l.Mso_Labels_Avery_L7992(this, foldername, filename, sample ? 100 : Count);
        r.Success = true;
      
      } catch (Exception ex) {
        r.Message = ex.Message;
        r.Exception = ex;
      }
      
      // Reset progress bar
      Hlp.ProgressPercent = 0;
      Hlp.DoEvents();

      // TimeCompleted is set on success and on failure alike.
      r.TimeCompleted = System.DateTime.Now;
      return r;
    }

  }

}
