/*
 * Holds one mailpiece's data as a flat set of public fields: identifiers, weight, up to nine
 * address lines, postcode and DPS values, barcode and Mailmark spare fields, zone data and the raw
 * input row. Every string starts as "" and every number as 0, and both methods treat "" as an
 * empty address line. ShuntAddressLinesUp closes gaps in the nine address lines and recounts them.
 * TrimmedAddress joins the non-empty lines and the postcode into one block of text.
 */
using System.Timers;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IxleLix 
{
	public class MailmarkRecord
	{
		public long ImportID = 0;
		public long ItemID = 0;
		public long Weight = 0;

		public string AddressSalutation = "";
		public string AddressName = "";
		public string AddressCompany = "";
		public string AddressLine1 = "";
		public string AddressLine2 = "";
		public string AddressLine3 = "";
		public string AddressLine4 = "";
		public string AddressLine5 = "";
		public string AddressLine6 = "";
		public string AddressLine7 = "";
		public string AddressLine8 = "";
		public string AddressLine9 = "";

		/// <summary>
		/// Only ShuntAddressLinesUp sets this, so it can disagree with the lines after they are
		/// edited directly.
		/// </summary>
		public long NumberOfAddressLines = 0;

		public string Postcode = "";
		public string PostcodeDefault = "";

		public string DPS = "";
		public string DpsDefault = "";

		public string Barcode = "";
		public string CustomerContent = "";

		//Mailmark spare fields
		public string Spare1 = "";
		public string Spare2 = "";
		public string Spare3 = "";
		public string Spare4 = "";
		public string Spare5 = "";
		public string Spare6 = "";
		public string Spare7 = "";
		public string Spare8 = "";
		public string Spare9 = "";
		public string Spare10 = "";

		//Zone and ZonalOptimisationRef don't have spare fields to use
		public string Zone = "";//Economy Mail - 1-9, Standard Mail - A-Z
		public string ZonalOptimisationRef = "";//40 digits

		public string AltRef = ""; //"Use as is" field or "Print debugging data" for MP6
		public string ResponseEIBItemID = ""; //"Project number" field
		public string CheckDigit = "";
		public string RowData = ""; // We can spool this row back out as a Casa or Mp1 message pipe record if  necessary

		/// <summary>
		/// No code in this class sets this flag.
		/// </summary>
		public bool PostcodeFormatIsValid = false;

		public long SSC = 0; //The Mailcode of the SSC the mailpiece is destined for during machine sort to SSC stage

		//Shunt address lines up after updates have been made to address lines
		public void ShuntAddressLinesUp()
		{
			// In one pass, each empty slot pulls up the line below it, and the chain carries on
			// down the slots, so each pass closes one gap in every run. Nine passes are enough to
			// close all gaps. For example, "A", "", "", "B" becomes "A", "B" with the rest empty.
			for (int  k11 = 0; k11 < 9; k11++)
			{
				if (this.AddressLine1 == "")
				{
					this.AddressLine1 = this.AddressLine2;
					this.AddressLine2 = "";
				}

				if (this.AddressLine2 == "")
				{
					this.AddressLine2 = this.AddressLine3;
					this.AddressLine3 = "";
				}

				if (this.AddressLine3 == "")
				{
					this.AddressLine3 = this.AddressLine4;
					this.AddressLine4 = "";
				}

				if (this.AddressLine4 == "")
				{
					this.AddressLine4 = this.AddressLine5;
					this.AddressLine5 = "";
				}

				if (this.AddressLine5 == "")
				{
					this.AddressLine5 = this.AddressLine6;
					this.AddressLine6 = "";
				}

				if (this.AddressLine6 == "")
				{
					this.AddressLine6 = this.AddressLine7;
					this.AddressLine7 = "";
				}

				if (this.AddressLine7 == "")
				{
					this.AddressLine7 = this.AddressLine8;
					this.AddressLine8 = "";
				}

				if (this.AddressLine8 == "")
				{
					this.AddressLine8 = this.AddressLine9;
					this.AddressLine9 = "";
				}
			}

			// The checks run in ascending order, so the highest non-empty line sets the count.
			// Once the gaps are closed, this equals the number of lines in use, for example 2 for
			// "A", "B".
			if(this.AddressLine1 != "")
			{
				this.NumberOfAddressLines = 1;
			}

			if(this.AddressLine2 != "")
			{
				this.NumberOfAddressLines = 2;
			}

			if(this.AddressLine3 != "")
			{
				this.NumberOfAddressLines = 3;
			}

			if(this.AddressLine4 != "")
			{
				this.NumberOfAddressLines = 4;
			}

			if(this.AddressLine5 != "")
			{
				this.NumberOfAddressLines = 5;
			}

			if(this.AddressLine6 != "")
			{
				this.NumberOfAddressLines = 6;
			}

			if(this.AddressLine7 != "")
			{
				this.NumberOfAddressLines = 7;
			}

			if(this.AddressLine8 != "")
			{
				this.NumberOfAddressLines = 8;
			}

			if(this.AddressLine9 != "")
			{
				this.NumberOfAddressLines = 9;
			}
		}

		/// <summary>
		/// Returns the address as one string made from the non-empty lines and the postcode, in
		/// that order. Empty lines are skipped, so ShuntAddressLinesUp does not need to run first.
		/// </summary>
		public string TrimmedAddress()
		{
			string sAddress = "";

			if(this.AddressLine1 != "")
			{
				sAddress = this.AddressLine1;
			}

			if(this.AddressLine2 != "")
			{
				// The separator is added only when text is already present, so the result never
				// starts or ends with a line break. For example, Line1 "1 High St", Line3 "Town"
				// and Postcode "AB1 2CD" give three lines joined by Hlp.CrLf.
				sAddress = sAddress + (sAddress == "" ? "" : Hlp.CrLf) + this.AddressLine2;
			}

			if(this.AddressLine3 != "")
			{
				sAddress = sAddress + (sAddress == "" ? "" : Hlp.CrLf) + this.AddressLine3;
			}

			if(this.AddressLine4 != "")
			{
				sAddress = sAddress + (sAddress == "" ? "" : Hlp.CrLf) + this.AddressLine4;
			}

			if(this.AddressLine5 != "")
			{
				sAddress = sAddress + (sAddress == "" ? "" : Hlp.CrLf) + this.AddressLine5;
			}

			if(this.AddressLine6 != "")
			{
				sAddress = sAddress + (sAddress == "" ? "" : Hlp.CrLf) + this.AddressLine6;
			}

			if(this.AddressLine7 != "")
			{
				sAddress = sAddress + (sAddress == "" ? "" : Hlp.CrLf) + this.AddressLine7;
			}

			if(this.AddressLine8 != "")
			{
				sAddress = sAddress + (sAddress == "" ? "" : Hlp.CrLf) + this.AddressLine8;
			}

			if(this.AddressLine9 != "")
			{
				sAddress = sAddress + (sAddress == "" ? "" : Hlp.CrLf) + this.AddressLine9;
			}

			// The postcode always comes last, even when it is the only non-empty part.
			if(this.Postcode != "")
			{
				sAddress = sAddress + (sAddress == "" ? "" : Hlp.CrLf) + this.Postcode;
			}

			return sAddress;
		}
	}
}
