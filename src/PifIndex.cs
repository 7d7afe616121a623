/*
 * Keeps an in-memory cache of DPS lookups as a tree: one node per postcode initial letter, each
 * holding nodes per outward code, and each of those holding lists of postcode entries and match
 * entries. MatchDPS_Index in pif.cs finds or creates nodes along this path and appends matches,
 * incrementing MatchesCount itself. The retire methods prune a list by comparing each entry's
 * entered time with a cutoff of now minus some hours. They rebuild a list only when an entry is
 * dropped, and the match-pruning paths then recompute MatchesCount from the surviving entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxleLix
{
  public class PifIndex
  {
    /// <summary>
    /// Holds the number of match entries as of the last recount or manual increment.
    /// CleanExcessMatches decides whether to prune from this value, so it must be current.
    /// </summary>
    public long MatchesCount { get; set; }
    /// <summary>
    /// Defaults to 500,000. MatchDPS_Index stops adding matches once MatchesCount reaches this plus
    /// 20,000, and CleanExcessMatches prunes while the count is above half of it.
    /// </summary>
    public long MaxRecordsToKeep { get; set; }
    /// <summary>
    /// Defaults to 8 hours. It is the cutoff age for RetireLapsedPostcodeRecords and, minus one,
    /// the first cutoff CleanExcessMatches tries.
    /// </summary>
    public long MaxHoursToKeep { get; set; }
    public List<PifIndexInitialLetter> PifIndexInitialLetters { get; set; }

    public PifIndex()
    {
      this.MatchesCount = 0;
      this.MaxRecordsToKeep = 500000;
      this.MaxHoursToKeep = 8;

      this.PifIndexInitialLetters = new List<PifIndexInitialLetter>();
    }
    /// <summary>
    /// Rebuilds MatchesCount from scratch by summing the match lists of every outward node; a null
    /// letter list yields 0.
    /// </summary>
    public void CountMatches()
    {
      MatchesCount = 0;
      long count = 0;
      if (PifIndexInitialLetters != null)
      {
        foreach (PifIndexInitialLetter pifIndexInitialLetter in PifIndexInitialLetters)
        {
          foreach (PifIndexOutward pifIndexOutward in pifIndexInitialLetter.PifIndexOutwards)
          {
            count += pifIndexOutward.PifIndeMatches.Count;
          }
        }
      }

      MatchesCount = count;

    }
    /// <summary>
    /// Drops postcode entries entered before the cut-off. MatchesCount is then recounted from the
    /// match entries.
    /// </summary>
    public void RetireLapsedPostcodeRecords()
    {
      long count = 0;
      // The cutoff is now minus MaxHoursToKeep, and an entry survives when its IsLaterThan test
      // against this cutoff succeeds.
      DateTime expiryDate = DateTime.Now.AddHours(MaxHoursToKeep * -1);

      foreach (PifIndexInitialLetter pifIndexInitialLetter in this.PifIndexInitialLetters)
      {
        if (pifIndexInitialLetter.PifIndexOutwards != null)
        {
          foreach (PifIndexOutward pifIndexOutward in pifIndexInitialLetter.PifIndexOutwards)
          {
            if (pifIndexOutward.PifIndexPostcodes != null)
            {
              List<PifIndexPostcode> keepers = new List<PifIndexPostcode>();
              foreach (PifIndexPostcode pifIndexPostcode in pifIndexOutward.PifIndexPostcodes)
              {
                if (pifIndexPostcode.IsLaterThan(expiryDate))
                {
                  keepers.Add(pifIndexPostcode);
                }
              }

              // The list is replaced only when at least one entry was dropped, so an unchanged
              // list keeps its identity.
              if (keepers.Count < pifIndexOutward.PifIndexPostcodes.Count)
              {
                pifIndexOutward.PifIndexPostcodes = keepers;
              }


              count += pifIndexOutward.PifIndexPostcodes.Count;
            }
          }
        }
      }

      CountMatches();

    }
    /// <summary>
    /// Prunes matches with a cutoff that tightens by one hour per step while MatchesCount stays
    /// above half of MaxRecordsToKeep. With the defaults the threshold is 250,000 and the cutoffs
    /// run 7, 6, and so on down to 1 hour. Once a step brings the count to 250,000 or below, the
    /// later steps do nothing. A MaxHoursToKeep of 1 or less runs no step at all.
    /// </summary>
    public void CleanExcessMatches()
    {
      long halfOfMaxRecordsToKeep = Convert.ToInt64(MaxRecordsToKeep / 2);
      for (long checkHour = MaxHoursToKeep - 1; checkHour > 0; checkHour--)
      {
        if (this.MatchesCount > halfOfMaxRecordsToKeep) RetireLapsedMatches(checkHour);

      }
    }
    /// <summary>
    /// Keeps each match whose entered time IsLaterThan now minus the given hours. MatchesCount is
    /// then set to the surviving total across outward nodes that have a non-null match list.
    /// </summary>
    public void RetireLapsedMatches(long maxHoursToKeep)
    {
      long count = 0;
      DateTime expiryDate = DateTime.Now.AddHours(maxHoursToKeep * -1);

      foreach (PifIndexInitialLetter pifIndexInitialLetter in this.PifIndexInitialLetters)
      {
        if (pifIndexInitialLetter.PifIndexOutwards != null)
        {
          foreach (PifIndexOutward pifIndexOutward in pifIndexInitialLetter.PifIndexOutwards)
          {
            if (pifIndexOutward.PifIndeMatches != null)
            {
              List<PifIndexMatch> keepers = new List<PifIndexMatch>();
              foreach (PifIndexMatch pifIndexMatch in pifIndexOutward.PifIndeMatches)
              {
                if (pifIndexMatch.IsLaterThan(expiryDate))
                {
                  keepers.Add(pifIndexMatch);
                }
              }

              if (keepers.Count < pifIndexOutward.PifIndeMatches.Count)
              {
                pifIndexOutward.PifIndeMatches = keepers;
              }


              count += pifIndexOutward.PifIndeMatches.Count;
            }
          }
        }
      }

      MatchesCount = count;

    }
  }

  public class PifIndexInitialLetter
  {
    public string InitialLetter { get; set; }
    public List<PifIndexOutward> PifIndexOutwards { get; set; }

    /// <summary>
    /// Looks up an outward code with exact, case-sensitive equality. List.Find returns null when
    /// nothing matches, and MatchDPS_Index treats that as the signal to add a new node.
    /// </summary>
    public PifIndexOutward GetPifIndexOutward(string outward)
    {
      return PifIndexOutwards.Find(x => x.Outward.Equals(outward));
    }
    public PifIndexInitialLetter()
    {
      this.InitialLetter = "";
      this.PifIndexOutwards = new List<PifIndexOutward>();
    }

    /// <summary>
    /// Unlike RetireLapsedPostcodeRecords, this tests each postcode's expiry time rather than its
    /// entered time. It leaves MatchesCount unchanged.
    /// </summary>
    public void DeleteExpiredPostcodeRecords()
    {
      if (this.PifIndexOutwards != null)
      {
        foreach (PifIndexOutward pifIndexOutward in this.PifIndexOutwards)
        {
          if (pifIndexOutward.PifIndexPostcodes != null)
          {
            List<PifIndexPostcode> keepers = new List<PifIndexPostcode>();
            foreach (PifIndexPostcode pifIndexPostcode in pifIndexOutward.PifIndexPostcodes)
            {
              if (!pifIndexPostcode.HasExpired())
              {
                keepers.Add(pifIndexPostcode);
              }
            }

            if (keepers.Count < pifIndexOutward.PifIndexPostcodes.Count)
            {
              pifIndexOutward.PifIndexPostcodes = keepers;
            }


          }
        }
      }

    }
  }
  public class PifIndexOutward
  {
    public string Outward { get; set; }
    public List<PifIndexPostcode> PifIndexPostcodes { get; set; }
    public List<PifIndexMatch> PifIndeMatches { get; set; }

    public PifIndexOutward()
    {
      this.PifIndexPostcodes = new List<PifIndexPostcode>();
      this.PifIndeMatches = new List<PifIndexMatch>();
    }
    public PifIndexPostcode GetPifIndexPostcode(string postcode)
    {
      return PifIndexPostcodes.Find(x => x.Postcode.Equals(postcode));
    }
    /// <summary>
    /// String == is ordinal and case-sensitive, and both fields must match together. The same
    /// postcode with a different first address line is therefore a separate entry.
    /// </summary>
    public PifIndexMatch GetMatch(string postcode, string address1)
    {
      return PifIndeMatches.Find(x => x.Postcode == postcode && x.AddressLine1 == address1);

    }

  }

  public class PifIndexPostcode
  {
    public string Postcode { get; set; }
    public PifRecords PifRecords { get; set; }

    /// <summary>
    /// _expires is reset to 24 hours ahead by each RefreshExpiry, and _enteredDateTime is stamped
    /// by ResetEnteredDateTime, which the constructor calls.
    /// </summary>
    DateTime _expires { get; set; }
    DateTime _enteredDateTime { get; set; }

    public PifIndexPostcode()
    {
      this.Postcode = "";
      this.PifRecords = new PifRecords();
      this.ResetEnteredDateTime();
    }

    public void RefreshExpiry()
    {
      _expires = DateTime.Now.AddHours(24);
    }
    /// <summary>
    /// This passes the expiry as the first argument and now as the second to Hlp.IsEarlier. What it
    /// returns depends on that helper's argument order.
    /// </summary>
    public bool HasExpired()
    {
      return Hlp.IsEarlier(_expires, DateTime.Now);
    }
    public void ResetEnteredDateTime()
    {
      this._enteredDateTime = DateTime.Now;
      RefreshExpiry();

    }
    /// <summary>
    /// Both comparisons use the entered time, not the expiry; the retire methods rely on
    /// IsLaterThan.
    /// </summary>
    public bool IsEarlierThan(DateTime enteredDateTime)
    {
      return Hlp.IsEarlier(_enteredDateTime, enteredDateTime);
    }
    public bool IsLaterThan(DateTime enteredDateTime)
    {
      return Hlp.IsLater(_enteredDateTime, enteredDateTime);
    }
  }
  public class PifIndexMatch
  {
    public string Postcode { get; set; }
    public string Dps { get; set; }
    public string CheckDigit { get; set; }
    public string AddressLine1 { get; set; }

    DateTime _expires { get; set; }
    DateTime _enteredDateTime { get; set; }


    /// <summary>
    /// Only the expiry is set here. _enteredDateTime keeps DateTime's default (MinValue) until
    /// ResetEnteredDateTime is called, and the retire methods compare that value against their
    /// cutoff.
    /// </summary>
    public PifIndexMatch()
    {
      RefreshExpiry();
    }

    public void RefreshExpiry()
    {
      _expires = DateTime.Now.AddHours(24);
    }
    public bool HasExpired()
    {
      return Hlp.IsEarlier(_expires, DateTime.Now);
    }
    public void ResetEnteredDateTime()
    {
      this._enteredDateTime = DateTime.Now;
      RefreshExpiry();

    }
    public bool IsEarlierThan(DateTime enteredDateTime)
    {
      return Hlp.IsEarlier(_enteredDateTime, enteredDateTime);
    }
    public bool IsLaterThan(DateTime enteredDateTime)
    {
      return Hlp.IsLater(_enteredDateTime, enteredDateTime);
    }

  }

}
