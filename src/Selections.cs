/*
 * Groups address records into mail-sort selections keyed by numeric selection code, then derives
 * counts, containers, weights, sort order and prices from them. GetSelection finds or creates the
 * selection for a code, and the conversion methods use it to regroup records into a new Selections
 * list under remapped codes. CalculateTotals rebuilds the per-type counters from the selections,
 * and most other methods call it first. CalculateSortationStatistics writes its figures into the
 * job, and the cost methods later read them back from there, so statistics must run before costs.
 * ProcessSortOrder returns a new list ordered by a computed SortOrder key.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace IxleLix
{
	/// <summary>
	/// A list of Selection objects that also carries aggregate counters, which CalculateTotals and
	/// CalculateSortationStatistics fill in. A new instance starts with every counter at zero and
	/// Weightbands null.
	/// </summary>
	public class Selections : List<Selection>
	{
		public long ItemsPerContainer;

		
		/// <summary>
		/// Items in selections whose type is not Direct, Residue or ISORT, for example the NoMatch
		/// selection. CalculateTotals fills this field.
		/// </summary>
		public long not_eligible_items;
		
		/// <summary>
		/// Each group holds a selection count, an item count, a percentage of eligible_total_items,
		/// a summed container count and a summed weight. CalculateTotals fills the raw sums, and
		/// CalculateSortationStatistics rounds the percentages and divides the weights by 1000.
		/// </summary>
		public long eligible_direct_number;
		public long eligible_direct_items;
		public double eligible_direct_percent_match;
		public long eligible_direct_containers;
		public double eligible_direct_weight;

		public long eligible_residue_number;
		public long eligible_residue_items;
		public double eligible_residue_percent_match;
		public long eligible_residue_containers;
		public double eligible_residue_weight;

		public long eligible_isort_number;
		public long eligible_isort_items;
		public double eligible_isort_percent_match;
		public long eligible_isort_containers;
		public double eligible_isort_weight;

		/// <summary>
		/// The P and E groups are subsets of the ISORT group, covering selection codes 99891 and
		/// 99895 only. They are therefore not added again into the total group.
		/// </summary>
		public long eligible_isort_P_number;
		public long eligible_isort_P_items;
		public double eligible_isort_P_percent_match;
		public long eligible_isort_P_containers;
		public double eligible_isort_P_weight;

		public long eligible_isort_E_number;
		public long eligible_isort_E_items;
		public double eligible_isort_E_percent_match;
		public long eligible_isort_E_containers;
		public double eligible_isort_E_weight;

		/// <summary>
		/// Only CalculateSortationStatistics sets the total group, by summing the Direct, Residue
		/// and ISORT groups. CalculateTotals does not reset it.
		/// </summary>
		public long eligible_total_number;
		public long eligible_total_items;
		public double eligible_total_percent_match;
		public long eligible_total_containers;
		public double eligible_total_weight;

		/// <summary>
		/// Null until ProcessMixedWeights builds it, and CalculateCostsAndDiscounts_MixedWeights
		/// iterates it without a null check.
		/// </summary>
		public List<Weightband> Weightbands;


		public Selections()
		{

		}




		/// <summary>
		/// Returns the Selection with the same selection code, if doesn't exist is created
		/// </summary>
		/// <param name="selectionCode">The selection code</param>
		/// <returns>Selection</returns>
		public Selection GetSelection(long selectionCode)
		{
			// The lookup is a linear scan, so codes are unique within the list only because
			// creation happens here and nowhere else.
			Selection s = null;

			if (this.Count > 0)
			{
				s = this.Find(delegate(Selection item)
				{
					return item.SelectionCode.Equals(selectionCode);
				});
			}

			if (s == null)
			{

                // Stays empty for the NoMatch code 99999, since that branch performs no label
                // lookup.
                string l_name = "";
				
				s = new Selection();
				s.SelectionCode = selectionCode;
				
				// The type is inferred from the code range: above 1000 is Direct (except 99999),
				// and 1000 or below is Residue with a label from GetSort3. Callers such as
				// MinimumSelectionConversion may overwrite this type afterwards.
				if (s.SelectionCode > 1000)
				{
                    if (s.SelectionCode == 99999)
                    {
                        s.SelectionType = "NoMatch";
                    }
                    else
                    {
					    s.SelectionType = "Direct";
                        l_name = Hlp.Mailsort.SystemData.GetSort2(s.SelectionCode).LabelText;
					}
                }
				else
				{
                    l_name = Hlp.Mailsort.SystemData.GetSort3(s.SelectionCode).LabelText;
					s.SelectionType = "Residue";
				}
                // Spaces become non-breaking HTML entities, so the label is meant for HTML output.
                // For example, "NEW TOWN" is stored as "NEW&nbsp;TOWN".
                l_name = l_name.Replace(" ", "&nbsp;");
                s.LabelText = l_name;
				// The new selection is appended immediately, so a repeat call with the same code
				// returns this instance rather than creating a second one.
				this.Add(s);
			}
			return s;
		}

		/// <summary>
		/// Builds a new Selections list in which each source selection's records move to a possibly
		/// remapped code. Undersized directs fold into their three-digit residue code, and residue
		/// codes can be mapped onto the 48/49-way scheme. Returns null when this list is empty, and
		/// the record objects themselves are shared with the source list rather than copied.
		/// </summary>
		public Selections MinimumSelectionConversion(long minimumSelection, bool undersizedDirects, bool use48WaySorting)
		{
            Selections sn = null;

            if (this.Count > 0)
            {
                // Refreshes ItemCount from the record counts, so that the minimumSelection
                // comparison below sees current numbers.
                CalculateTotals();

                sn = new Selections();

                foreach (Selection s in this)
                {
                    Selection ns = null;
                    long newSSC = s.SelectionCode;

                    // Only directs with between 1 and minimumSelection-1 items are candidates.
                    // Empty directs and those at or above the minimum keep their code.
                    if (s.SelectionType == "Direct" && s.ItemCount < minimumSelection && s.ItemCount > 0)
                    {
                        if (undersizedDirects)
                        {
                            // With undersizedDirects set, a small direct is merged into its
                            // residue only when at least one other selection shares its sub-range.
                            // A direct that is alone in its sub-range keeps its own code even
                            // though it is undersized.
                            bool noprevOfMinSize = true;
                            // Sub-range is prefix*100+1 to prefix*100+99, where prefix is the first
                            // three digits; for 12345 that is 12301 to 12399.
                            long fromSSC = Convert.ToInt64(newSSC.ToString().Substring(0, 3)) * 100;
                            long toSSC = fromSSC + 99;
                            fromSSC = fromSSC + 1;
                            foreach (Selection s2 in this)
                            {
                                if (s2.SelectionCode >= fromSSC && s2.SelectionCode <= toSSC && s2.SelectionCode != s.SelectionCode)
                                {
                                    noprevOfMinSize = false;
                                }
                            }

                            if (!noprevOfMinSize)
                            {
                                // Reduces the code to its first three digits, which is the residue
                                // code. For example, 12345 becomes 123.
                                newSSC = Convert.ToInt64(s.SelectionCode.ToString().Substring(0, 3));
                            }
                        }
                        else
                        {
                            newSSC = Convert.ToInt64(s.SelectionCode.ToString().Substring(0, 3));
                        }
                    }

                    //convert to 48s
                    if (use48WaySorting && newSSC < 1000)
                    {
                        if (Hlp.Mailsort.SystemData.VersionSSC == "2013R2")
                        {
                            newSSC = Hlp.Mailsort.SystemData.GetSort48SelectionCode(newSSC);
                        }
                        else
                        {
                            newSSC = Hlp.Mailsort.SystemData.GetSort49SelectionCode(newSSC);
                        }
                    }


                    // GetSelection creates the target on first use. ItemCount is still 0 at that
                    // point, which is how the block below detects a fresh target and copies type
                    // and zones from the first source merged into it.
                    ns = sn.GetSelection(newSSC);
                    if (ns.ItemCount == 0)
                    {
                        ns.SelectionCode = newSSC;
                        ns.SelectionType = s.SelectionType;
                        // A direct that has been folded to a residue code must be relabelled,
                        // otherwise it would be counted as Direct under a residue code.
                        if (newSSC < 1000 && s.SelectionType == "Direct")
                        {
                            ns.SelectionType = "Residue";
                        }
                        ns.ZoneA = s.ZoneA;
                        ns.ZoneB = s.ZoneB;
                        ns.ZoneC = s.ZoneC;
                        ns.ZoneD = s.ZoneD;
                        ns.ZoneZ = s.ZoneZ;
                    }

                    foreach (MailsortRecord ms in s.MailsortRecords)
                    {
                        // Stamps each record with its final code before moving it, and
                        // CalculateSortationStatistics later relies on FinalSSC to exclude 99999
                        // and 999 from the DPS counts.
                        ms.FinalSSC = newSSC;
                        ns.MailsortRecords.Add(ms);
                    }
                    // Recounted after every merge, so a target fed by several source selections
                    // ends with the combined record count.
                    ns.ItemCount = ns.MailsortRecords.Count();
                }
            }
            return sn;
		}



        /// <summary>
        /// Regroups every selection, not just residues, through the 48-way mapping, keeping the
        /// source type. Returns null for an empty list.
        /// </summary>
        public Selections ConvertTo48WaySelections()
        {
            Selections sn = null;

            if (this.Count > 0)
            {
                CalculateTotals();

                sn = new Selections();

                foreach (Selection s in this)
                {
                    Selection ns = null;
                    long newSSC = Hlp.Mailsort.SystemData.GetSort48SelectionCode(s.SelectionCode);

                    // Several source codes may map to the same 48-way code. The first source fixes
                    // the type and zones, and later ones only add their records.
                    ns = sn.GetSelection(newSSC);
                    if (ns.ItemCount == 0)
                    {
                        ns.SelectionCode = newSSC;
                        ns.SelectionType = s.SelectionType;
                        ns.ZoneA = s.ZoneA;
                        ns.ZoneB = s.ZoneB;
                        ns.ZoneC = s.ZoneC;
                        ns.ZoneD = s.ZoneD;
                        ns.ZoneZ = s.ZoneZ;
                    }

                    foreach (MailsortRecord ms in s.MailsortRecords)
                    {
                        ms.FinalSSC = newSSC;
                        ns.MailsortRecords.Add(ms);
                    }
                    ns.ItemCount = ns.MailsortRecords.Count();
                }
            }
            return sn;
        }


		
		/// <summary>
		/// Resets the Direct, Residue, ISORT, P and E counters, then re-sums them from the
		/// selections. It is safe to call repeatedly, and the container methods call it both before
		/// and after setting ContainerCount.
		/// </summary>
		public void CalculateTotals()
		{
			eligible_direct_items = 0;
			eligible_residue_items = 0;


			not_eligible_items = 0;

			eligible_direct_number = 0;
			eligible_direct_containers = 0;
			eligible_direct_weight = 0;

			eligible_residue_number = 0;
			eligible_residue_containers = 0;
			eligible_residue_weight = 0;

			eligible_isort_items = 0;
			eligible_isort_number = 0;
			eligible_isort_containers = 0;
			eligible_isort_weight = 0;

			eligible_isort_P_items = 0;
			eligible_isort_P_number = 0;
			eligible_isort_P_containers = 0;
			eligible_isort_P_weight = 0;

			eligible_isort_E_items = 0;
			eligible_isort_E_number = 0;
			eligible_isort_E_containers = 0;
			eligible_isort_E_weight = 0;
			
			if (this.Count > 0)
			{
				foreach (Selection sel in this)
				{
					if (sel.SelectionType != "ISORT")
					{
						// ISORT selections keep an ItemCount set elsewhere, while every other type
						// is recounted from its records.
						sel.ItemCount = sel.MailsortRecords.Count;
					}
					// TotalWeight depends on AverageWeight, which stays at its prior value until
					// ProcessContainers sets it to the job's item weight.
					sel.TotalWeight = sel.ItemCount * sel.AverageWeight;


					if (sel.SelectionType == "Direct")
					{
						eligible_direct_items += sel.ItemCount;
						eligible_direct_number++;
						eligible_direct_containers += sel.ContainerCount;
						eligible_direct_weight += sel.TotalWeight;
					}
					else if (sel.SelectionType == "Residue")
					{
						eligible_residue_items += sel.ItemCount;
						eligible_residue_number++;
						eligible_residue_containers += sel.ContainerCount;
						eligible_residue_weight += sel.TotalWeight;
					}
					else if (sel.SelectionType == "ISORT")
					{
						eligible_isort_items += sel.ItemCount;
						eligible_isort_number++;
						eligible_isort_containers += sel.ContainerCount;
						eligible_isort_weight += sel.TotalWeight;
						// Codes 99891 and 99895 are counted both in the ISORT group and in their
						// own P or E group.
						if (sel.SelectionCode == 99891)
						{
							eligible_isort_P_items += sel.ItemCount;
							eligible_isort_P_number++;
							eligible_isort_P_containers += sel.ContainerCount;
							eligible_isort_P_weight += sel.TotalWeight;
						}
						else if (sel.SelectionCode == 99895)
						{
							eligible_isort_E_items += sel.ItemCount;
							eligible_isort_E_number++;
							eligible_isort_E_containers += sel.ContainerCount;
							eligible_isort_E_weight += sel.TotalWeight;
						}
					}
					else
					{
						not_eligible_items += sel.ItemCount;
					}
					
					
				}
			}
		}
		/// <summary>
		/// Computes address-match, postcode-quality, eligibility and DPS statistics and stores each
		/// one as a string item on the job. It also completes the total counters that
		/// CalculateTotals does not set.
		/// </summary>
		public void CalculateSortationStatistics(Parameter job)
		{

			CalculateTotals();


            long l_eligible_selections = 0;
            long l_pip_records = 0;
			long l_pip_records_match = 0;
			long l_pip_records_matched_postcode = 0;
			long l_pip_records_matched_posttown = 0;
			long l_pip_records_matched_notmatched = 0;
			long l_full_postcode_eligible_items = 0;
			long l_outward_postcode_eligible_items = 0;
			long l_no_postcode_eligible_items = 0;
			
			double l_full_postcode_eligible_percents = 0;
			double l_outward_postcode_eligible_percents = 0;


			long l_postcode_level_eligible_items = 0;

			double l_postcode_level_eligible_percents = 0;


			double l_no_postcode_eligible_percents = 0;

			long l_dps_matched = 0;
			long l_dps_default = 0;
			long l_no_dps = 0;
			long l_dps_items = 0;
			double l_dps_matched_percents = 0;
			double l_dps_default_percents = 0;
			double l_no_dps_percents = 0;



			if (this.Count > 0)
			{
				foreach (Selection s in this)
				{
                    // The selection count excludes the NoMatch code 99999 and code 999.
                    if (s.SelectionCode != 99999 &&  s.SelectionCode != 999)
                    {
                        l_eligible_selections++;
                    }
                    // Records in selections 99891 and 99895 are not walked here, and ISORT items
                    // are added to the processed count as a lump sum afterwards instead.
                    if(s.SelectionCode != 99891 && s.SelectionCode != 99895)
					{
					foreach (MailsortRecord mr in s.MailsortRecords)
					{
						l_pip_records++;
						// Match 1 counts as a postcode match, while 3, 4 and 5 count as post-town
						// matches. Any other value is unmatched and does not enter the
						// postcode-quality counts.
						if (mr.Match == 1 ||
							mr.Match == 3 ||
								mr.Match == 4 ||
								mr.Match == 5)
						{
							if (mr.Match == 1)
							{
								l_pip_records_matched_postcode++;
							}
							else
							{
								l_pip_records_matched_posttown++;
							}
							// The three postcode classes are mutually exclusive and ordered: a
							// full valid postcode wins over a valid outward part, and anything
							// else falls to "no postcode".
							if (mr.PostcodeFormatIsValid)
							{
								l_full_postcode_eligible_items++;
							}
							else if (mr.OutwardPostcodeIsValid)
							{
								l_outward_postcode_eligible_items++;
							}
							else
							{
								l_no_postcode_eligible_items++;
							}
						}
						else
						{
							l_pip_records_matched_notmatched++;
						}
						// DPS is tallied only for records whose final code is not 99999 or 999. An
						// empty DPS counts as none, and a DPS found in the listed string counts as
						// default; the test is a substring search within that comma-joined string.
						if (mr.FinalSSC != 99999 && mr.FinalSSC != 999)
						{
							if (mr.DPS != "")
							{
								if ("9U,9W,9X,9Y,9Z".Contains(mr.DPS))
								{
									l_dps_default++;
								}
								else
								{
									l_dps_matched++;
								}
							}
							else
							{
								l_no_dps++;
							}
						}



					}
                }
				}
			}

			job.SetItemValue("selection_count", l_eligible_selections.ToString());

            // ISORT items are added to the processed total although their records were skipped in
            // the loop above.
            l_pip_records += eligible_isort_items;
			
			
			l_pip_records_match = l_pip_records_matched_postcode + l_pip_records_matched_posttown;
			

			job.SetItemValue("address_records_processed", l_pip_records.ToString());

			job.SetItemValue("postcode_matched", l_pip_records_matched_postcode.ToString());
			job.SetItemValue("posttown_matched", l_pip_records_matched_posttown.ToString());
			job.SetItemValue("address_notmatched", l_pip_records_matched_notmatched.ToString());
			job.SetItemValue("eligible_mailsort_items", l_pip_records_match.ToString());


			l_postcode_level_eligible_items = l_full_postcode_eligible_items + l_outward_postcode_eligible_items;
			
			
			// The postcode-quality percentages are shares of the matched records only, and they
			// stay 0 when nothing matched. For example, with 80 full, 15 outward and 5 none out of
			// 100 matched, the results are 80.00, 15.00, 95.00 and 5.00.
			if (l_pip_records_match > 0)
			{
				l_full_postcode_eligible_percents = (l_full_postcode_eligible_items * 100d) / l_pip_records_match;
				l_outward_postcode_eligible_percents = (l_outward_postcode_eligible_items * 100d) / l_pip_records_match;
				l_postcode_level_eligible_percents = (l_postcode_level_eligible_items * 100d) / l_pip_records_match;
				l_no_postcode_eligible_percents = (l_no_postcode_eligible_items * 100d) / l_pip_records_match;
			}

			

			job.SetItemValue("full_postcode_eligible_items", l_full_postcode_eligible_items.ToString());
			job.SetItemValue("outward_postcode_eligible_items", l_outward_postcode_eligible_items.ToString());
			job.SetItemValue("postcode_level_eligible_items", l_postcode_level_eligible_items.ToString());
			job.SetItemValue("no_postcode_eligible_items", l_no_postcode_eligible_items.ToString());

			job.SetItemValue("full_postcode_eligible_percents", ((double)l_full_postcode_eligible_percents).ToString("0.00"));
			job.SetItemValue("outward_postcode_eligible_percents", ((double)l_outward_postcode_eligible_percents).ToString("0.00"));
			job.SetItemValue("postcode_level_eligible_percents", ((double)l_postcode_level_eligible_percents).ToString("0.00"));
			job.SetItemValue("no_postcode_eligible_percents", ((double)l_no_postcode_eligible_percents).ToString("0.00"));



			eligible_total_number = eligible_direct_number + eligible_residue_number + eligible_isort_number;
			eligible_total_items = eligible_direct_items + eligible_residue_items + eligible_isort_items;
			eligible_total_containers = eligible_direct_containers + eligible_residue_containers + eligible_isort_containers;

			// Percentages are taken from unrounded values, and the total percentage is summed
			// before rounding, so it can differ from the sum of the rounded parts. The P and E
			// percentages are excluded from the total because they sit inside ISORT.
			eligible_direct_percent_match = (eligible_direct_items * 100d) / eligible_total_items;
			eligible_residue_percent_match = (eligible_residue_items * 100d) / eligible_total_items;
			eligible_isort_percent_match = (eligible_isort_items * 100d) / eligible_total_items;
			eligible_isort_P_percent_match = (eligible_isort_P_items * 100d) / eligible_total_items;
			eligible_isort_E_percent_match = (eligible_isort_E_items * 100d) / eligible_total_items;
			eligible_total_percent_match = eligible_direct_percent_match + eligible_residue_percent_match + eligible_isort_percent_match;

			eligible_direct_percent_match = Math.Round(eligible_direct_percent_match, 2);
			eligible_residue_percent_match = Math.Round(eligible_residue_percent_match, 2);
			eligible_isort_percent_match = Math.Round(eligible_isort_percent_match, 2);
			eligible_isort_P_percent_match = Math.Round(eligible_isort_P_percent_match, 2);
			eligible_isort_E_percent_match = Math.Round(eligible_isort_E_percent_match, 2);
			eligible_total_percent_match = Math.Round(eligible_total_percent_match, 2);
			
			// The weights are divided by 1000 and then reported with three decimals. The total
			// weight is summed after the division.
			eligible_direct_weight = eligible_direct_weight / 1000;
			eligible_residue_weight = eligible_residue_weight / 1000;
			eligible_isort_weight = eligible_isort_weight / 1000;
			eligible_isort_P_weight = eligible_isort_P_weight / 1000;
			eligible_isort_E_weight = eligible_isort_E_weight / 1000;
			eligible_total_weight = eligible_direct_weight + eligible_residue_weight + eligible_isort_weight;
			
			
			
			// The cost methods later read the "suitable_mailing" item back from the job as their
			// item total.
			job.SetItemValue("suitable_mailing", eligible_total_items.ToString());


			job.SetItemValue("eligible_direct_number", eligible_direct_number.ToString());
			job.SetItemValue("eligible_direct_items", eligible_direct_items.ToString());
			job.SetItemValue("eligible_direct_percent_match", eligible_direct_percent_match.ToString("0.00"));
			job.SetItemValue("eligible_direct_containers", eligible_direct_containers.ToString());
			job.SetItemValue("eligible_direct_weight", eligible_direct_weight.ToString("0.000"));

			job.SetItemValue("eligible_residue_number", eligible_residue_number.ToString());
			job.SetItemValue("eligible_residue_items", eligible_residue_items.ToString());
			job.SetItemValue("eligible_residue_percent_match", eligible_residue_percent_match.ToString("0.00"));
			job.SetItemValue("eligible_residue_containers", eligible_residue_containers.ToString());
			job.SetItemValue("eligible_residue_weight", eligible_residue_weight.ToString("0.000"));

			job.SetItemValue("eligible_isort_number", eligible_isort_number.ToString());
			job.SetItemValue("eligible_isort_items", eligible_isort_items.ToString());
			job.SetItemValue("eligible_isort_percent_match", eligible_isort_percent_match.ToString("0.00"));
			job.SetItemValue("eligible_isort_containers", eligible_isort_containers.ToString());
			job.SetItemValue("eligible_isort_weight", eligible_isort_weight.ToString("0.000"));

			job.SetItemValue("eligible_isort_P_number", eligible_isort_P_number.ToString());
			job.SetItemValue("eligible_isort_P_items", eligible_isort_P_items.ToString());
			job.SetItemValue("eligible_isort_P_percent_match", eligible_isort_P_percent_match.ToString("0.00"));
			job.SetItemValue("eligible_isort_P_containers", eligible_isort_P_containers.ToString());
			job.SetItemValue("eligible_isort_P_weight", eligible_isort_P_weight.ToString("0.000"));

			job.SetItemValue("eligible_isort_E_number", eligible_isort_E_number.ToString());
			job.SetItemValue("eligible_isort_E_items", eligible_isort_E_items.ToString());
			job.SetItemValue("eligible_isort_E_percent_match", eligible_isort_E_percent_match.ToString("0.00"));
			job.SetItemValue("eligible_isort_E_containers", eligible_isort_E_containers.ToString());
			job.SetItemValue("eligible_isort_E_weight", eligible_isort_E_weight.ToString("0.000"));

			
			
			job.SetItemValue("eligible_total_number", eligible_total_number.ToString());
			job.SetItemValue("eligible_total_items", eligible_total_items.ToString());
			job.SetItemValue("eligible_total_percent_match", eligible_total_percent_match.ToString("0.00"));
			job.SetItemValue("eligible_total_containers", eligible_total_containers.ToString());
			job.SetItemValue("eligible_total_weight", eligible_total_weight.ToString("0.000"));
			
			
			

			// The DPS percentages share as their denominator the records that passed the FinalSSC
			// filter above.
			l_dps_items = l_dps_matched + l_dps_default + l_no_dps;
			l_dps_matched_percents = (l_dps_matched * 100d) / l_dps_items;
			l_dps_default_percents = (l_dps_default * 100d) / l_dps_items;
			l_no_dps_percents = (l_no_dps * 100d) / l_dps_items;

			l_dps_matched_percents = Math.Round(l_dps_matched_percents, 2);
			l_dps_default_percents = Math.Round(l_dps_default_percents, 2);
			l_no_dps_percents = Math.Round(l_no_dps_percents, 2);

			job.SetItemValue("dps_matched", l_dps_matched.ToString());
			job.SetItemValue("dps_default", l_dps_default.ToString());
			job.SetItemValue("no_dps", l_no_dps.ToString());
			job.SetItemValue("dps_matched_percents", l_dps_matched_percents.ToString("0.00"));
			job.SetItemValue("dps_default_percents", l_dps_default_percents.ToString("0.00"));
			job.SetItemValue("no_dps_percents", l_no_dps_percents.ToString("0.00"));
			
		}

        
		/// <summary>
		/// Prices a single-weight mailing from the counts that CalculateSortationStatistics stored
		/// on the job, so it must run after that method. Per-item costs come from the price lookup,
		/// less any tray discount, and totals are items times per-item cost divided by 100.
		/// </summary>
		public void CalculateCostsAndDiscounts(Parameter job, MailsortService service)
		{
			string container = job.GetItemValue("container");
			string item_format = job.GetItemValue("item_format");
			long suitable_mailing	= job.GetItemValueLong("suitable_mailing");
			long eligible_direct_items = job.GetItemValueLong("eligible_direct_items");
			long eligible_residue_items = job.GetItemValueLong("eligible_residue_items");
			long item_weight = job.GetItemValueLong("item_weight");
            double direct_item_cost = 0;
            double residue_item_cost = 0;
            double discount_tray = 0;
            string service_sapcode = service.MailmarkSAPCode;

            // Under High Sort the SAP code is switched between the PR and PP forms to suit the
            // item format and written back onto the service. A later call therefore sees the
            // switched code.
            if (service.SortOption == "High Sort")
            {
                if (item_format == "Parcel" || item_format == "A3 Parcel")
                {
                    if (service_sapcode == "PR1") { service_sapcode = "PP1"; }
                    if (service_sapcode == "PR2") { service_sapcode = "PP2"; }
                    service.MailmarkSAPCode = service_sapcode;
                }
                else if (item_format == "Large Letter")
                {
                    if (service_sapcode == "PP1") { service_sapcode = "PR1"; }
                    if (service_sapcode == "PP2") { service_sapcode = "PR2"; }
                    service.MailmarkSAPCode = service_sapcode;
                }
                direct_item_cost = Hlp.MsoWS.GetRoyalMailItemPrice(service_sapcode, 0, "Direct", item_format, item_weight, suitable_mailing);
                residue_item_cost = Hlp.MsoWS.GetRoyalMailItemPrice(service_sapcode, 0, "Residue", item_format, item_weight, suitable_mailing);
            }
            else
            {
                // Other sort options fetch one price with an empty sort type and treat every item
                // as residue, so direct_item_cost stays 0.
                residue_item_cost = Hlp.MsoWS.GetRoyalMailItemPrice(service_sapcode, 0, "", item_format, item_weight, suitable_mailing);
            }


			// A tray discount applies only to Letter or Large Letter formats in Trays and is
			// subtracted per item.
			if (container == "Trays")
			{
				if (item_format == "Letter")
				{
					discount_tray = service.DiscountTrayLetters;
				}
				else if (item_format == "Large Letter")
				{
					discount_tray = service.DiscountTrayLargeLetters;
				}
			}

            // A class with no items gets a per-item cost of 0, so the tray discount never produces
            // a negative cost for an empty class.
            direct_item_cost = eligible_direct_items > 0 ? direct_item_cost - discount_tray : 0;
            residue_item_cost = eligible_residue_items > 0 ? residue_item_cost - discount_tray : 0;

            direct_item_cost = Math.Round(direct_item_cost, 4);
            residue_item_cost = Math.Round(residue_item_cost, 4);

			job.SetItemValue("total_items", suitable_mailing.ToString());
			job.SetItemValue("direct_items", eligible_direct_items.ToString());
			job.SetItemValue("residue_items", eligible_residue_items.ToString());
            job.SetItemValue("direct_item_cost", direct_item_cost.ToString("0.0000"));
            job.SetItemValue("residue_item_cost", residue_item_cost.ToString("0.0000"));
            


            // For example, 1200 direct items at a per-item cost of 25.5 give a direct_cost of
            // 306.00.
            double direct_cost = (eligible_direct_items * direct_item_cost) / 100;
			double residue_cost = (eligible_residue_items * residue_item_cost) / 100;
			job.SetItemValue("direct_cost", direct_cost.ToString("0.00"));
			job.SetItemValue("residue_cost", residue_cost.ToString("0.00"));

            double total_net_cost = direct_cost + residue_cost;
            job.SetItemValue("total_net_cost", total_net_cost.ToString("0.00"));
		}





        /// <summary>
        /// Prices directly from the service's price tables instead of the external lookup. It uses
        /// weight-banded base prices plus volume discounts, with an optional tray discount, and
        /// writes the same job items as CalculateCostsAndDiscounts.
        /// </summary>
        public void CalculateCostsAndDiscountsXXX(Parameter job, MailsortService service)
		{
			string container = job.GetItemValue("container");
			string item_format = job.GetItemValue("item_format");
			

			long suitable_mailing	= job.GetItemValueLong("suitable_mailing");
			long eligible_direct_items = job.GetItemValueLong("eligible_direct_items");
			long eligible_residue_items = job.GetItemValueLong("eligible_residue_items");
			long item_weight = job.GetItemValueLong("item_weight");

			long previous_max_weight = 0;
			double direct_item_cost = 0;
			double residue_item_cost = 0;
			double direct_discount = 0;
			double residue_discount = 0;
			double discount_tray = 0;

			previous_max_weight = 0;
			// Walks the rows for this format and Directs in table order, so the rows are expected
			// in ascending WeightLimit order. Each row that is exceeded raises
			// previous_max_weight, and the first row that fits charges Price plus PriceExtra per
			// unit above the previous limit.
			foreach (MailsortServicePrice msp in service.PricePIP)
			{
				if (msp.LetterFormat == item_format && msp.ServiceType == "Directs")
				{
					if (item_weight <= msp.WeightLimit)
					{
						direct_item_cost = ((item_weight - previous_max_weight) * msp.PriceExtra) + msp.Price;
						direct_discount = msp.Discount;
						break;
					}
					else
					{
						previous_max_weight = msp.WeightLimit;
					}
				}
			}

			previous_max_weight = 0;
			foreach (MailsortServicePrice msp in service.PricePIP)
			{
				if (msp.LetterFormat == item_format && msp.ServiceType == "Residues")
				{
					if (item_weight <= msp.WeightLimit)
					{
						residue_item_cost = ((item_weight - previous_max_weight) * msp.PriceExtra) + msp.Price;
						residue_discount = msp.Discount;
						break;
					}
					else
					{
						previous_max_weight = msp.WeightLimit;
					}
				}
			}

			// The volume discount is the first Directs row whose Items ceiling is at or above the
			// direct count, and it is added to the percentage discount from the weight band. When
			// no row qualifies, no extra discount is added.
			foreach (MailsortServicePrice msp in service.PriceVRD)
			{
				if (msp.LetterFormat == item_format && msp.ServiceType == "Directs")
				{
					if (eligible_direct_items <= msp.Items)
					{
						direct_discount = direct_discount + msp.Discount;
						break;
					}
				}
			}

			foreach (MailsortServicePrice msp in service.PriceVRD)
			{
				if (msp.LetterFormat == item_format && msp.ServiceType == "Residues")
				{
					if (eligible_residue_items <= msp.Items)
					{
						residue_discount = residue_discount + msp.Discount;
						break;
					}
				}
			}
			
			
			// The first Tray row whose Items ceiling covers both the direct count and the residue
			// count gives a flat per-item deduction.
			if (container == "Trays")
			{
				foreach (MailsortServicePrice msp in service.PriceOther)
				{
					if (
						msp.LetterFormat == item_format &&
						msp.ServiceType == "Tray" &&
						eligible_direct_items <= msp.Items &&
						eligible_residue_items <= msp.Items
						)
					{
						discount_tray = discount_tray + msp.Discount;
						break;

					}
				}
			}

			// The percentage discount applies first and the tray deduction second. For example, a
			// cost of 30 with a 10 percent discount and a tray deduction of 1 gives 30 × 0.9 − 1 =
			// 26.
			direct_item_cost = eligible_direct_items > 0 ? direct_item_cost * (1 - (direct_discount / 100)) - discount_tray : 0;
			residue_item_cost = eligible_residue_items > 0 ? residue_item_cost * (1 - (residue_discount / 100)) - discount_tray : 0;

			direct_item_cost = Math.Round(direct_item_cost, 4);
			residue_item_cost = Math.Round(residue_item_cost, 4);

			job.SetItemValue("total_items", suitable_mailing.ToString());
			job.SetItemValue("direct_items", eligible_direct_items.ToString());
			job.SetItemValue("residue_items", eligible_residue_items.ToString());
			job.SetItemValue("direct_item_cost", direct_item_cost.ToString("0.0000"));
			job.SetItemValue("residue_item_cost", residue_item_cost.ToString("0.0000"));

			double direct_cost = (eligible_direct_items * direct_item_cost) / 100;
			double residue_cost = (eligible_residue_items * residue_item_cost) / 100;
			job.SetItemValue("direct_cost", direct_cost.ToString("0.00"));
			job.SetItemValue("residue_cost", residue_cost.ToString("0.00"));

			double total_net_cost = direct_cost + residue_cost;
			job.SetItemValue("total_net_cost", total_net_cost.ToString("0.00"));
		}

		
		
		// cost of mixed weights
		public void CalculateCostsAndDiscounts_MixedWeights(Parameter job, MailsortService service)
		{
			string container = job.GetItemValue("container");
			string item_format = job.GetItemValue("item_format");
			long suitable_mailing = job.GetItemValueLong("suitable_mailing");
			long eligible_direct_items = job.GetItemValueLong("eligible_direct_items");
			long eligible_residue_items = job.GetItemValueLong("eligible_residue_items");
			long item_weight = job.GetItemValueLong("item_weight");

			foreach (Weightband wb in Weightbands)
			{
				// Direct prices are computed only under High Sort. Otherwise ItemCostDirect keeps
				// whatever value it already had.
				if (service.SortOption == "High Sort")
				{
					wb.ItemCostDirect = getItemCost(wb.ItemsDirect, item_format, wb.ItemWeight, container, "Directs", service);
				}
				wb.ItemCostResidue = getItemCost(wb.ItemsResidue, item_format, wb.ItemWeight, container, "Residues", service);
			}
		}

		/// <summary>
		/// Same scheme as CalculateCostsAndDiscountsXXX for one service type and one item count.
		/// The VRD and tray rows are chosen by this band's count alone. For example, with bands up
		/// to 100 and 250 and an itemWeight of 180, the cost is (180 − 100) × PriceExtra of the 250
		/// row + that row's Price.
		/// </summary>
		private double getItemCost(long itemCount, string itemFormat, long itemWeight, string container, string serviceType, MailsortService service)
		{
			long previous_max_weight = 0;
			double item_cost = 0;
			double item_discount = 0;
			double discount_tray = 0;

			previous_max_weight = 0;
			foreach (MailsortServicePrice msp in service.PricePIP)
			{
				if (msp.LetterFormat == itemFormat && msp.ServiceType == serviceType)
				{
					// When itemWeight exceeds every band, item_cost stays 0 and only the discount
					// arithmetic below applies to it.
					if (itemWeight <= msp.WeightLimit)
					{
						item_cost = ((itemWeight - previous_max_weight) * msp.PriceExtra) + msp.Price;
						item_discount = msp.Discount;
						break;
					}
					else
					{
						previous_max_weight = msp.WeightLimit;
					}
				}
			}


			foreach (MailsortServicePrice msp in service.PriceVRD)
			{
				if (msp.LetterFormat == itemFormat && msp.ServiceType == serviceType)
				{
					if (itemCount <= msp.Items)
					{
						item_discount = item_discount + msp.Discount;
						break;
					}
				}
			}
						
			if (container == "Trays")
			{
				foreach (MailsortServicePrice msp in service.PriceOther)
				{
					if (
						msp.LetterFormat == itemFormat &&
						msp.ServiceType == "Tray" &&
						itemCount <= msp.Items
						)
					{
						discount_tray = discount_tray + msp.Discount;
						break;

					}
				}
			}

			// A band with no items costs 0, which keeps the tray deduction from making it
			// negative.
			item_cost = itemCount > 0 ? item_cost * (1 - (item_discount / 100)) - discount_tray : 0;
			
			item_cost = Math.Round(item_cost, 4);
			
			return item_cost;
		}
		
		
		/// <summary>
		/// Rebuilds Weightbands and each selection's three weight buckets from the individual
		/// record weights. The buckets cover up to 100, up to 250 and up to 2000, and records above
		/// 2000 land in no bucket.
		/// </summary>
		public void ProcessMixedWeights()
		{
			if (this.Count > 0)
			{
				Weightbands = new List<Weightband>();

				foreach (Selection sel in this)
				{
					sel.ItemCount100 = 0;
					sel.ActualWeight100 = 0;
					sel.AssumedWeight100 = 0;

					sel.ItemCount250 = 0;
					sel.ActualWeight250 = 0;
					sel.AssumedWeight250 = 0;

					sel.ItemCount2000 = 0;
					sel.ActualWeight2000 = 0;
					sel.AssumedWeight2000 = 0;


					foreach (MailsortRecord mr in sel.MailsortRecords)
					{
						// The first two buckets assume the bucket ceiling as the weight, while the
						// 2000 bucket assumes the actual weight. For example, a 180 record adds
						// 180 to ActualWeight250 and 250 to AssumedWeight250.
						if (mr.Weight <= 100)
						{
							sel.ItemCount100++;
							sel.ActualWeight100 += mr.Weight;
							sel.AssumedWeight100 += 100;
						}
						else if (mr.Weight <= 250)
						{
							sel.ItemCount250++;
							sel.ActualWeight250 += mr.Weight;
							sel.AssumedWeight250 += 250;
						}
						else if (mr.Weight <= 2000)
						{
							sel.ItemCount2000++;
							sel.ActualWeight2000 += mr.Weight;
							sel.AssumedWeight2000 += mr.Weight;
						}


						// Only Direct and Residue records feed the weight bands, and other types
						// are counted in the buckets only.
						if (sel.SelectionType == "Direct")
						{
							AddWeightband(mr.Weight, 1, 0);
						}
						else if (sel.SelectionType == "Residue")
						{
							AddWeightband(mr.Weight, 0, 1);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Keeps one band per exact item weight and adds the given direct and residue increments to
		/// it. Records with weight 0 or below are ignored.
		/// </summary>
		private void AddWeightband(long itemWeight, long itemsDirect, long itemsResidue)
		{
			Weightband s = null;

			if (itemWeight > 0)
			{
				s = Weightbands.Find(delegate(Weightband item)
				{
					return item.ItemWeight.Equals(itemWeight);
				});

				if (s == null)
				{
					s = new Weightband();
					s.ItemWeight = itemWeight;
					s.ItemsDirect = itemsDirect;
					s.ItemsResidue = itemsResidue;
					Weightbands.Add(s);
				}
				else
				{
					s.ItemsDirect += itemsDirect;
					s.ItemsResidue += itemsResidue;
				}
			}
		}
		
		/// <summary>
		/// Derives the container size from the job weights when needed, then sets each selection's
		/// container count, average weight and total weight. It writes the size it used back to the
		/// job.
		/// </summary>
		public void ProcessContainers(Parameter job)
		{
			long item_weight = job.GetItemValueLong("item_weight");
			long max_container_weight = job.GetItemValueLong("max_container_weight");
			long max_container_size = job.GetItemValueLong("max_container_size");
			string is_auto_container_size = job.GetItemValue("max_container_size_auto", "Y");
			
			if (this.Count > 0)
			{
				// The first CalculateTotals refreshes ItemCount from the records, and the second
				// one below re-sums the containers and weights that were just assigned.
				CalculateTotals();


				
				//calculate weight
				if (item_weight > 0)
				{
					// An automatic size is the number of whole items that fit the weight limit.
					// For example, a limit of 10000 and an item weight of 120 give floor(83.3) =
					// 83.
					if (max_container_size == 0 || is_auto_container_size == "Y")
					{
						max_container_size = Convert.ToInt64(Math.Floor((double)max_container_weight / (double)item_weight));
					}
				}




				foreach (Selection sel in this)
				{
					// Rounds up so a partial container still counts. For example, 200 items at 83
					// per container need ceil(2.41) = 3 containers.
					sel.ContainerCount = Convert.ToInt64(Math.Ceiling((double)sel.ItemCount / (double)max_container_size));
					sel.AverageWeight = item_weight;
					sel.TotalWeight = sel.ItemCount * sel.AverageWeight;
				}
				CalculateTotals();
                job.SetItemValue("max_container_size", max_container_size.ToString());
			}
		}
        
		/// <summary>
		/// Follows the same steps as ProcessContainers, using the single job item weight for every
		/// selection.
		/// </summary>
		public void ProcessContainers_MW(Parameter job)
		{
			long item_weight = job.GetItemValueLong("item_weight");
			long max_container_weight = job.GetItemValueLong("max_container_weight");
			long max_container_size = job.GetItemValueLong("max_container_size");
			string is_auto_container_size = job.GetItemValue("max_container_size_auto", "Y");


			if (this.Count > 0)
			{
				CalculateTotals();

				//calculate weight
				if (item_weight > 0)
				{
					if (max_container_size == 0 || is_auto_container_size == "Y")
					{
						max_container_size = Convert.ToInt64(Math.Floor((double)max_container_weight / (double)item_weight));
					}
				}

				foreach (Selection sel in this)
				{
					sel.ContainerCount = Convert.ToInt64(Math.Ceiling((double)sel.ItemCount / (double)max_container_size));
					sel.AverageWeight = item_weight;
					sel.TotalWeight = sel.ItemCount * sel.AverageWeight;
				}
				CalculateTotals();
				job.SetItemValue("max_container_size", max_container_size.ToString());
			}
		}

		/// <summary>
		/// Attaches a lookup record to each selection based on the sort option. Selections are left
		/// untouched when the option is neither High Sort nor Low Sort.
		/// </summary>
		public void ProcessContainers_FLRecord(string sortOption, string BarcodeOption, string letterFormat, long deliverySpeed)
		{


			string barcode_option = "";


			if (this.Count > 0)
			{



				// Converts the format name into the lookup key. For example, "Large Letter"
				// becomes "LARGE LETTERS" and then "LARGE_LETTERS".
				string letter_format = letterFormat.ToUpper() + "S";
				letter_format = letter_format.Replace(" ", "_");

				foreach (Selection sel in this)
				{


					if (sortOption == "High Sort")
					{
						// Residue codes are scaled by 100 so that they fall in the five-digit
						// range. For example, 123 is looked up as 12300.
						if (sel.SelectionCode < 1000)
						{
							sel.FLRecord = Hlp.Mailsort.SystemData.GetSortFL(sel.SelectionCode * 100, "MANUAL", letter_format);
						}
						else
						{
							sel.FLRecord = Hlp.Mailsort.SystemData.GetSortFL(sel.SelectionCode, "MANUAL", letter_format);
						}
					}
					else if (sortOption == "Low Sort")
					{
						// Under Low Sort every code is scaled by 100. A barcode option of Manual
						// is looked up as OCR, and any other value is upper-cased.
						if (BarcodeOption == "Manual")
						{
							barcode_option = "OCR";
						}
						else
						{
							barcode_option = BarcodeOption.ToUpper();
						}

						// The delivery speed is passed only for large letters, and other formats
						// always pass 0.
						if (letter_format == "LARGE_LETTERS")
						{
							sel.FLRecord = Hlp.Mailsort.SystemData.GetMechFL(sel.SelectionCode * 100, barcode_option, letter_format, deliverySpeed);
						}
						else
						{
							sel.FLRecord = Hlp.Mailsort.SystemData.GetMechFL(sel.SelectionCode * 100, barcode_option, letter_format, 0);
						}
					}

				}
			}
		}
        
		/// <summary>
		/// Assigns each selection a string SortOrder according to sortingType, then returns a new
		/// Selections list ordered by it. The new list carries none of this list's counters or
		/// weight bands, and the method returns null when this list is empty.
		/// </summary>
		public Selections ProcessSortOrder(long geoSortCode, string sortingType, long mail_class)
		{
			Selections newSels = null;

			if (this.Count > 0)
			{
				// Geographical sorting with no geographic code falls back to DirectsResidues.
				if (sortingType == "Geographical" && geoSortCode == 0)
				{
					sortingType = "DirectsResidues";
				}

				if (sortingType == "Geographical")
				{
					string area_code = Hlp.Mailsort.SystemData.GetSort6(geoSortCode).AreaCode;
					foreach (Selection sel in this)
					{
						try
						{
							long selectionCode = sel.SelectionCode;
							// Directs take the area value of their three-digit residue prefix
							// followed by their own code. Residues append "00", so residue 123
							// gives its area value plus "12300", which sorts just before directs
							// 12301 to 12399 in the same area.
							if (sel.SelectionType == "Direct")
							{
								selectionCode = Convert.ToInt64(sel.SelectionCode.ToString().Substring(0, 3));
								sel.SortOrder = Hlp.Mailsort.SystemData.GetSort3(selectionCode).GetAreaCodeValue(area_code);
								sel.SortOrder = sel.SortOrder + sel.SelectionCode.ToString();
							}
							else if (sel.SelectionType == "Residue")
							{
								sel.SortOrder = Hlp.Mailsort.SystemData.GetSort3(sel.SelectionCode).GetAreaCodeValue(area_code);
								sel.SortOrder = sel.SortOrder + sel.SelectionCode.ToString() + "00";
							}
							else
							{
								sel.SortOrder = "99999";
							}

						}
						catch (Exception e)
						{
							// A lookup failure is discarded, which leaves that selection's
							// previous SortOrder in place.
							e.ToString();
						}
					}

				}
				else if (sortingType == "Mixed")
				{
					foreach (Selection sel in this)
					{
						//no need for SSC for mail class
						if (sel.SelectionType == "Direct")
						{
							sel.SortOrder = sel.SelectionCode.ToString();
						}
						else if (sel.SelectionType == "Residue")
						{
							// Appending "99" places residue 123 as "12399", so it sorts after its
							// own directs such as "12345" under string ordering.
							sel.SortOrder = sel.SelectionCode.ToString() + "99";
						}
						else
						{
							sel.SortOrder = "99999";
						}
					}
				}
				else if (sortingType == "DirectsResidues")
				{

					//no need for SSC for mail class
					foreach (Selection sel in this)
					{

						if (sel.SelectionType == "Direct")
						{
							// The "1" and "2" prefixes place every direct before every residue,
							// and other types go last under "999999".
							sel.SortOrder = "1" + sel.SelectionCode.ToString();
						}
						else if (sel.SelectionType == "Residue")
						{
							sel.SortOrder = "2" + sel.SelectionCode.ToString();
						}
						else
						{
							//for NC
							sel.SortOrder = "999999";
						}

					}
				}

				else if (sortingType == "Cages")
				{
					List<CageBreakRecord> cbs = new List<CageBreakRecord>();
					foreach (CageBreakRecord cb in Hlp.Mailsort.SystemData.CageBreaks)
					{
						// These records come from the shared lookup data, so resetting NoOfBundles
						// here changes them for every later user.
						cb.NoOfBundles = 0;
						cbs.Add(cb);
					}

					foreach (Selection sel in this)
					{

						long selectionCode = sel.SelectionCode;
						
						// Direct codes are reduced to their three-digit prefix so that they can be
						// compared with the residue ranges of the cage breaks. For example, 12345
						// is tested as 123.
						if (selectionCode > 999)
						{
							selectionCode = Convert.ToInt64(sel.SelectionCode.ToString().Substring(0, 3));							
						}

						if (sel.SelectionType == "Direct" || sel.SelectionType == "Residue")
						{
							foreach(CageBreakRecord cb in cbs)
							{
								// The first matching range wins. When no range matches, the
								// selection keeps its earlier SortOrder.
								if(selectionCode >= cb.FromSSC && selectionCode <= cb.ToSSC)
								{
									if (sel.SelectionType == "Direct")
									{
										sel.SortOrder = cb.BagLabelCode + sel.SelectionCode.ToString();
									}
									else
									{
										sel.SortOrder = cb.BagLabelCode + sel.SelectionCode.ToString() + "99";
									}
									break;
								}
							}


						}
						else
						{
							// "ZZZZZZ" places NoMatch and ISORT selections after the cage keys.
							sel.SortOrder = "ZZZZZZ";
						}

					}

				}

				newSels = new Selections();
				// OrderBy is stable, so selections with equal keys keep their current relative
				// order. The keys are compared as strings, not as numbers.
				foreach (Selection item in this.OrderBy(sel => sel.SortOrder).ToList())
				{
					newSels.Add(item);
				}
			}

			
			return newSels;
		}
    }
}
