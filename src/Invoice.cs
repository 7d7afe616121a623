/*
 * Builds a one-page PDF invoice by stamping text onto page one of a template PDF with iTextSharp.
 * Callers fill the public fields and add lines through AddInvoiceLine, then call GenerateInvoice.
 * GenerateInvoice fetches the template if it is absent, copies its first page and runs four
 * writers in turn, each drawing at fixed point positions measured from the page's bottom-left
 * corner. The totals fields are printed exactly as set and are never summed from InvoiceLines.
 */
using System;
using System.IO;
using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace IxleLix
{
    public class Invoice
    {
        /// <summary>
        /// Printed as the invoice number, right of the header block.
        /// </summary>
        public Int64  InvoiceID;
        public DateTime InvoiceDate;
        /// <summary>
        /// TotalNet, TotalVAT and InvoiceTotal are formatted with two decimals in the invariant
        /// culture, so the separator is always a dot whatever the machine locale.
        /// </summary>
        public double TotalNet;
        public double TotalVAT;
        public double InvoiceTotal;
        public Int64  ProductID;
        public List<InvoiceLine> InvoiceLines = new List<InvoiceLine>();

        /// <summary>
        /// Built in the constructor, and read by both downloadTemplateFile and GenerateInvoice.
        /// </summary>
        string pdfTemplateFile = "";
        public string PdfOutputFolder = "";
        public string PdfOutputFile = "";

        /// <summary>
        /// May hold several lines; writeRecipientNameAddress picks font size and spacing from how
        /// many non-empty lines it has.
        /// </summary>
        public string RecipientNameAddress = "";
        public string OrderReference = "";
        public string PaymentTerms = "Due now";
        public string BottomTextHeader = "";
        public string BottomText = "";
        public string InvoiceFileName = "";

        /// <summary>
        /// Constructor for the Invoice class
        /// </summary>
        public Invoice()
        {
            pdfTemplateFile = Hlp.WorkFilesFolder + @"\invoice_template.pdf";
            
            // *** PDF Footer text
            BottomTextHeader = "Payment can be made the following ways:";
            // writeGeneralInfo splits this text on the characters of Hlp.CrLf and drops empty
            // pieces, so each " " line below survives as a blank 10-point row while truly empty
            // lines vanish.
            BottomText = "";
            BottomText = BottomText + Hlp.CrLf + "1. By electronic bank transfer to TransferWise, 56 Shoreditch High Street, London, E1 6JJ";
            BottomText = BottomText + Hlp.CrLf + "          Account Name: Example Trading Limited     Sort Code: 00-00-00   Account No: 0000 0000";
            BottomText = BottomText + Hlp.CrLf + " ";
            BottomText = BottomText + Hlp.CrLf + "2. By credit or debit card via Paypal. Please visit https://www.paypal.me/ExampleTradingLimited";
            BottomText = BottomText + Hlp.CrLf + " ";
            BottomText = BottomText + Hlp.CrLf + "3. From overseas please contacts us for details.";
            BottomText = BottomText + Hlp.CrLf + " ";
            BottomText = BottomText + Hlp.CrLf + " ";
            BottomText = BottomText + Hlp.CrLf + " ";
        }

        /// <summary>
        /// Add an invoice Line
        /// </summary>
        public void AddInvoiceLine(string description, string quantity, string unitprice, string total, string vat)
        {
            InvoiceLines.Add(new InvoiceLine { Description = description, Quantity = quantity, UnitPrice = unitprice, Total = total, VAT = vat });
        }

        /// <summary>
        /// Adds a text-only row: the other columns stay empty and are skipped when drawn, but the
        /// row still takes its 15-point slot.
        /// </summary>
        public void AddInvoiceLine(string description)
        {
            InvoiceLines.Add(new InvoiceLine { Description = description });
        }

        /// <summary>
        /// The template must be in place before PdfReader opens it, which is why
        /// downloadTemplateFile runs first. The document is closed before the stream so the
        /// finished PDF is flushed to tempOutputfile.
        /// </summary>
        public void GenerateInvoice(string tempOutputfile)
        {
            downloadTemplateFile();
            PdfReader pdfReader = new PdfReader(pdfTemplateFile);
            // The new page takes its size and rotation from the template's first page, so the
            // stamped coordinates line up with it.
            Document document = new Document(pdfReader.GetPageSizeWithRotation(1));
            FileStream fileStream = new FileStream(tempOutputfile, FileMode.Create, FileAccess.Write);
            PdfWriter pdfWriter = PdfWriter.GetInstance(document, fileStream);
            document.Open();

            PdfContentByte cb = pdfWriter.DirectContent;
            PdfImportedPage page = pdfWriter.GetImportedPage(pdfReader, 1);
            // The imported template page is drawn first at the origin, and every later text call
            // is layered on top of it.
            cb.AddTemplate(page, 0, 0);

            writeRecipientNameAddress(cb);
            writeInvoiceDetails(cb);
            writeInvoiceLines(cb);
            writeGeneralInfo(cb);

            document.Close();
            fileStream.Close();
            pdfWriter.Close();
            pdfReader.Close();
        }

        private void downloadTemplateFile()
        {
            // A download happens only when the template file is missing; an existing copy is
            // reused as it is.
            if (!Hlp.FileExists(pdfTemplateFile))
            {
                string www_address = Hlp.UrlIxleLix + "/content/system_data_files/templates/invoice_template.pdf";
                Hlp.DownloadWebFile(www_address, pdfTemplateFile, false);
            }
        }

        private void writeRecipientNameAddress(PdfContentByte cb)
        {
            BaseFont bf = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
            cb.SetColorFill(BaseColor.Black);
            cb.SetFontAndSize(bf, 11);
            cb.BeginText();

            RecipientNameAddress = RecipientNameAddress.Replace("\r\n", Hlp.CrLf);
            // Splitting on each character of Hlp.CrLf with RemoveEmptyEntries discards blank
            // address lines, so they don't shift the rows below.
            string[] addlines = RecipientNameAddress.Split(Hlp.CrLf.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            int rowtop = 695;
            int fontheight = 14;

            // Short addresses start 10 points lower. For example, 4 lines print at y = 685, 671,
            // 657 and 643.
            if (addlines.Length < 6)
            {
                rowtop = 685;
            }
            if (addlines.Length == 8)
            {
                fontheight = 13;
            }
            // Addresses of nine or more lines get a 10-point font and an 11-point step. Nine lines
            // run from 695 down to 695 - 8 × 11 = 607.
            if (addlines.Length > 8)
            {
                fontheight = 11;
                cb.SetFontAndSize(bf, 10);
            }

            foreach (string line in addlines)
            {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, line.ToString(), 50, rowtop, 0);
                rowtop = rowtop - fontheight;
            }
            cb.EndText();
        }

        private void writeInvoiceDetails(PdfContentByte cb)
        {
            BaseFont bf = BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
            cb.SetColorFill(BaseColor.Black);
            cb.SetFontAndSize(bf, 11);

            // Invoice No
            cb.BeginText();
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, InvoiceID.ToString(), 410, 659, 0);
            cb.EndText();

            // Invoice Date
            cb.BeginText();
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, InvoiceDate.ToLongDateString(), 410, 632, 0);
            cb.EndText();

            // Your Reference
            cb.BeginText();
            // References of 28 characters or more are cut to their first 27 characters so they fit
            // the box beside the label.
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, OrderReference.Length < 28 ? OrderReference : OrderReference.Substring(0,27), 410, 605, 0);
            cb.EndText();

            // Payment Terms
            cb.SetFontAndSize(bf, 10);
            cb.BeginText();
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, PaymentTerms, 115, 214, 0);
            cb.EndText();

            cb.SetFontAndSize(bf, 9);

            cb.BeginText();
            // Net and VAT totals are right-aligned at x = 492 and 565, the same edges used by the
            // Total and VAT columns of the line rows.
            cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, TotalNet.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), 492, 232, 0);
            cb.EndText();

            cb.BeginText();
            cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, TotalVAT.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), 565, 232, 0);
            cb.EndText();

            cb.SetFontAndSize(bf, 14);
            cb.BeginText();
            // The grand total is centred and prefixed with a pound sign and a space.
            cb.ShowTextAligned(PdfContentByte.ALIGN_CENTER, "\u00A3 " + InvoiceTotal.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), 496, 197, 0);
            cb.EndText();
        }

        private void writeInvoiceLines(PdfContentByte cb)
        {
            // The first line row sits at y = 536 and each later row is 15 points lower, so the
            // third row prints at 506.
            int rowtop = 536;
            BaseFont bf = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
            cb.SetColorFill(BaseColor.Black);
            cb.SetFontAndSize(bf, 9);

            foreach (InvoiceLine ivl in InvoiceLines)
            {
                // Only non-empty cells are drawn, so a line built with only a description leaves
                // its number columns blank.
                if (ivl.Description != "")
                {
                    cb.BeginText();
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, ivl.Description, 31, rowtop, 0);
                    cb.EndText();
                }

                if (ivl.Quantity != "")
                {
                    cb.BeginText();
                    cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, ivl.Quantity, 347, rowtop, 0);
                    cb.EndText();
                }

                if (ivl.UnitPrice != "")
                {
                    cb.BeginText();
                    cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, ivl.UnitPrice, 418, rowtop, 0);
                    cb.EndText();
                }

                if (ivl.Total != "")
                {
                    cb.BeginText();
                    cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, ivl.Total, 492, rowtop, 0);
                    cb.EndText();
                }

                if (ivl.VAT != "")
                {
                    cb.BeginText();
                    cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, ivl.VAT, 565, rowtop, 0);
                    cb.EndText();
                }

                rowtop = rowtop - 15;
            }
        }

        private void writeGeneralInfo(PdfContentByte cb)
        {
            BaseFont bf = BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
            // The title uses navy, while every other writer sets black fill itself.
            cb.SetColorFill(new BaseColor(System.Drawing.Color.Navy));
            cb.SetFontAndSize(bf, 20);
            cb.BeginText();
            cb.ShowTextAligned(PdfContentByte.ALIGN_CENTER, "INVOICE", 430, 690, 0);
            cb.EndText();

            cb.SetFontAndSize(bf, 8);
            cb.BeginText();
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, BottomTextHeader, 25, 151, 0);
            cb.EndText();

            bf = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
            cb.SetFontAndSize(bf, 8);
            cb.BeginText();

            string[] bottomLines = BottomText.Split(Hlp.CrLf.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // Footer rows start at y = 132 and step down 10 points, just under the bold header at
            // 151.
            int rowtop = 132;
            foreach (string btLine in bottomLines)
            {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, btLine.ToString(), 23, rowtop, 0);
                rowtop -= 10;
            }
            cb.EndText();
        }
    }

    /// <summary>
    /// Holds one row's cells as preformatted strings. Empty strings mean "don't draw this cell", so
    /// the fields default to "" rather than null.
    /// </summary>
    public class InvoiceLine
    {
        public string Description = "";
        public string Quantity = "";
        public string UnitPrice = "";
        public string Total = "";
        public string VAT = "";
    }
}
