/*
 * Builds printable PDFs of mailing labels and letter address blocks from record collections, using
 * iTextSharp. Each public method creates its own document on a file stream in the given folder,
 * sets margins and often a row height from the page size, and fills a borderless PdfPTable with
 * one cell group per record. After the records, each method writes the table and closes the
 * document and then the stream. The Mailmark methods pair each address with a barcode image that
 * must already exist in the folder's Barcodes subfolder, named by item ID; the barcode format
 * string picks both the image scale and the column widths. No state is shared between calls, and
 * getTemplateFile separately fetches a named PDF template into a local cache folder when it is
 * missing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TECIT.TBarCode;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace IxleLix {
	/// <summary>
	/// The class holds no fields, so nothing carries over between calls; each method works only
	/// from its parameters and writes one output file.
	/// </summary>
	class Labels {

		/// <summary>
		/// Writes two columns of address-only labels with no barcode, on A4, with a fixed number of
		/// label rows per page.
		/// </summary>
		public void Mso_Labels_Avery_L7992 (MailsortRecords records, string folder, string filename, long noOfRecords) {
			int left = 40;
			int right = 5;
			int top = 12;
			int bottom = 5;
			int horizontalGap = 5;
			int numberOfColumns = 2;
			double verticalGap = 0;
			long record = 0;

			// File, file stream, document and PDF writer.
			string finalFile = folder + @"\" + filename;
			string outFile = folder + @"\Barcodes";
			BaseFont baseFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
			Document doc = new Document(PageSize.A4);
			FileStream fs = new FileStream(finalFile, FileMode.Create, FileAccess.Write);
			PdfWriter pw = PdfWriter.GetInstance(doc, fs);

			doc.Open();
			// Offsets below are tuned against Hlp.A4Height; ratio rescales them to the real page
			// height, so it is 1 when the two heights match.
			double ratio = doc.PageSize.Height / Hlp.A4Height;
			top = Convert.ToInt32(top * ratio);
			verticalGap = Convert.ToInt32(54 * ratio);
			// The bottom margin leaves a band exactly horizontalGap (5) rows of verticalGap tall.
			// With an 842-point A4 page and ratio 1: top 12, verticalGap 54, bottom 842 - 12 - 270
			// = 560, giving five rows and ten labels per page.
			bottom = Convert.ToInt32(doc.PageSize.Height) - top - Convert.ToInt32(verticalGap * horizontalGap);
			doc.SetMargins(left, right, top, bottom);   // L,R,T,B

			PdfPTable table = new PdfPTable(numberOfColumns);
			table.WidthPercentage = 100;
			table.DefaultCell.Border = 0;
			// Relative widths, so the left label column gets 53% of the page width and the right
			// column 47%.
			table.SetWidths(new float[] { 53, 47 });

			foreach (MailsortRecord rec in records) {
				record++;
				// The first record is never printed, and the loop stops once the count passes
				// noOfRecords. With noOfRecords = 10, records 2 to 10 are printed, which is nine
				// labels.
				if (record > 1) {
					if (record > noOfRecords) {
						break;
					}

					PdfPCell cell = new PdfPCell();
					cell.Border = 0;
					// A fixed height keeps every row at the verticalGap pitch that the bottom
					// margin was sized for, however many address lines the record has.
					cell.FixedHeight = Convert.ToInt64(verticalGap);
					cell.VerticalAlignment = Element.ALIGN_MIDDLE;
					cell.BackgroundColor = BaseColor.White;

					Paragraph text = new Paragraph();
					text.Alignment = Element.ALIGN_LEFT;
					text.SetLeading(MailmarkRecords.LabelFontSize + 2, 0);
					// FinalSSC values of 999 and 99999 are left off the label; any other value is
					// printed as the first line.
					if (rec.FinalSSC != 999 && rec.FinalSSC != 99999) {
						text.Add(new Chunk(string.Format("{0}\n", rec.FinalSSC), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
					}
					text.Add(new Chunk(string.Format("{0}\n", rec.AddressName), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
					// Splitting on each character of Hlp.CrLf, not on the whole string, together
					// with RemoveEmptyEntries, drops the empty pieces that consecutive separators
					// would produce. This stops blank lines appearing inside the address.
					string[] lines = rec.TrimmedAddress().Split(Hlp.CrLf.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
					foreach (string line in lines) {
						text.Add(new Chunk(string.Format("{0}\n", line), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
					}
					cell.AddElement(text);
					table.AddCell(cell);
				}
			}

			// iText does not render a row that is only partly filled. CompleteRow pads the last
			// row with default cells, so an odd final label still prints.
			table.CompleteRow();
			doc.Add(table);

			// The document is closed first so iText flushes the last page and the PDF trailer into
			// the stream before the stream itself is closed.
			doc.Close();
			fs.Close();
			pw.Close();
			doc = null;
			fs = null;
			pw = null;
		}

		/// <summary>
		/// Four table columns hold two labels per row, each a barcode cell followed by an address
		/// cell. The fixed cell height of 164 sets the row pitch, so no page-based gap is
		/// calculated here.
		/// </summary>
		public void Mailmark_Labels_Avery_L7992 (MailmarkRecords records, string folder, string filename, string barcodeFileType, string barcodeFormat) {

			// No need to work out vertical gap or rows, as we are using fixed cell height.
			int left = 18;
			int right = 5;
			int top = 5;
			int bottom = 5;
			int numberOfColumns = 4;

			// File, file stream, document and PDF writer.
			string finalFile = folder + @"\" + filename;
			string outFile = folder + @"\Barcodes";
			string extension = "." + barcodeFileType;

			BaseFont baseFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
			Document doc = new Document(PageSize.A4);
			doc.SetMargins(left, right, top, bottom);
			FileStream fs = new FileStream(finalFile, FileMode.Create, FileAccess.Write);
			PdfWriter pw = PdfWriter.GetInstance(doc, fs);

			doc.Open();

			PdfPTable table = new PdfPTable(numberOfColumns);
			table.WidthPercentage = 100;
			table.DefaultCell.Border = 0;
			// Widths are relative, and each label pair adds up to 100. A format other than these
			// four keeps the table's default equal widths of 25% per column.
			if (barcodeFormat == "7-2D") {
				table.SetWidths(new float[] { 20, 80, 21, 79 });
			}
			else if (barcodeFormat == "9-2D") {
				table.SetWidths(new float[] { 24, 76, 25, 75 });
			}
			else if (barcodeFormat == "29-2D-H" || barcodeFormat == "29-2D-V") {
				table.SetWidths(new float[] { 16, 84, 17, 83 });
			}

			foreach (MailmarkRecord record in records) {
				// Reads the image at folder\Barcodes\mailmark_<ItemID>.<barcodeFileType>. These
				// files must be generated before this call; a missing one makes Image.GetInstance
				// throw, which ends the method.
				Image pic = Image.GetInstance(outFile + @"\" + "mailmark_" + record.ItemID.ToString() + extension);
				if (barcodeFormat == "7-2D") {
					pic.ScaleAbsolute(36, 36);
				}
				else if (barcodeFormat == "9-2D") {
					pic.ScaleAbsolute(48, 48);
				}
				else if (barcodeFormat == "29-2D-H") {
					// A 72 by 24 image rotated by -90 degrees takes up 24 points across and 72
					// down on the page. That is the same footprint that 29-2D-V gets by scaling
					// straight to 24 by 72.
					pic.ScaleAbsolute(72, 24);
					pic.RotationDegrees = -90;
				}
				else if (barcodeFormat == "29-2D-V") {
					pic.ScaleAbsolute(24, 72);
				}

				// Passing false keeps the image at its scaled size instead of fitting it to the
				// cell. The right alignment plus 8 points of padding puts it just left of the
				// address.
				PdfPCell cellBarcode = new PdfPCell(pic, false);
				cellBarcode.Border = 0;
				cellBarcode.HorizontalAlignment = Element.ALIGN_RIGHT;
				cellBarcode.VerticalAlignment = Element.ALIGN_MIDDLE;
				cellBarcode.BackgroundColor = BaseColor.White;
				cellBarcode.PaddingRight = 8;
				table.AddCell(cellBarcode);

				PdfPCell cell = new PdfPCell();
				cell.Border = 0;
				// The barcode cell has no fixed height, so the row takes the taller of the two
				// cells. That is 164 here, because the largest image is 72 points tall.
				cell.FixedHeight = 164;
				cell.VerticalAlignment = Element.ALIGN_MIDDLE;
				cell.BackgroundColor = BaseColor.White;

				Paragraph text = new Paragraph();
				text.Alignment = Element.ALIGN_LEFT;
				text.SetLeading(MailmarkRecords.LabelFontSize + 2, 0);
				// An SSC of 0, 999 or 99999 is not printed; any other value is printed 3 points
				// smaller than the address lines.
				if (record.SSC != 999 && record.SSC != 99999 && record.SSC != 0) {
					text.Add(new Chunk(string.Format("{0}\n", record.SSC), new Font(baseFont, MailmarkRecords.LabelFontSize - 3, Font.NORMAL)));
				}
				// Empty name and company fields are skipped so they leave no blank line in the
				// block.
				if (record.AddressName != "") text.Add(new Chunk(string.Format("{0}\n", record.AddressName), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				if (record.AddressCompany != "") text.Add(new Chunk(string.Format("{0}\n", record.AddressCompany), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				string[] lines = record.TrimmedAddress().Split(Hlp.CrLf.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				foreach (string line in lines) {
					if (line != "") text.Add(new Chunk(string.Format("{0}\n", line), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				}
				cell.AddElement(text);
				table.AddCell(cell);
			}

			table.CompleteRow();
			doc.Add(table);

			doc.Close();
			fs.Close();
			pw.Close();
			doc = null;
			fs = null;
			pw = null;

		}

		/// <summary>
		/// Same barcode and address layout as the L7992 sheet, but the row height comes from the
		/// page so that seven rows fill an A4 sheet.
		/// </summary>
		public void Mailmark_Labels_Avery_L6054 (MailmarkRecords records, string folder, string filename, string barcodeFileType, string barcodeFormat) {
			int left = 18;
			int right = 5;
			int top = 38;
			int bottom = 38;
			int numberOfColumns = 4;
			int numberOfRows = 7;
			double verticalGap = 0;

			// File, file stream, document and PDF writer.
			string finalFile = folder + @"\" + filename;
			string outFile = folder + @"\Barcodes";
			string extension = "." + barcodeFileType;

			BaseFont baseFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
			Document doc = new Document(PageSize.A4);
			doc.SetMargins(left, right, top, bottom);
			// Row height is the page height minus twice the top margin, split over seven rows:
			// (842 - 76) / 7 = 109.43, which Convert.ToInt32 rounds to 109. Seven rows take 763
			// points, inside the 766-point printable height.
			verticalGap = (doc.PageSize.Height - top * 2) / numberOfRows;
			FileStream fs = new FileStream(finalFile, FileMode.Create, FileAccess.Write);
			PdfWriter pw = PdfWriter.GetInstance(doc, fs);

			doc.Open();

			PdfPTable table = new PdfPTable(numberOfColumns);
			table.WidthPercentage = 100;
			table.DefaultCell.Border = 0;
			if (barcodeFormat == "7-2D") {
				table.SetWidths(new float[] { 20, 80, 21, 79 });
			}
			else if (barcodeFormat == "9-2D") {
				table.SetWidths(new float[] { 24, 76, 25, 75 });
			}
			else if (barcodeFormat == "29-2D-H" || barcodeFormat == "29-2D-V") {
				table.SetWidths(new float[] { 16, 84, 17, 83 });
			}

			foreach (MailmarkRecord record in records) {
				Image pic = Image.GetInstance(outFile + @"\" + "mailmark_" + record.ItemID.ToString() + extension);
				if (barcodeFormat == "7-2D") {
					pic.ScaleAbsolute(36, 36);
				}
				else if (barcodeFormat == "9-2D") {
					pic.ScaleAbsolute(48, 48);
				}
				else if (barcodeFormat == "29-2D-H") {
					pic.ScaleAbsolute(72, 24);
					pic.RotationDegrees = -90;
				}
				else if (barcodeFormat == "29-2D-V") {
					pic.ScaleAbsolute(24, 72);
				}

				PdfPCell cellBarcode = new PdfPCell(pic, false);
				cellBarcode.Border = 0;
				cellBarcode.HorizontalAlignment = Element.ALIGN_RIGHT;
				cellBarcode.VerticalAlignment = Element.ALIGN_MIDDLE;
				cellBarcode.BackgroundColor = BaseColor.White;
				cellBarcode.PaddingRight = 8;
				table.AddCell(cellBarcode);

				PdfPCell cell = new PdfPCell();
				cell.Border = 0;
				cell.FixedHeight = Convert.ToInt32(verticalGap);
				cell.VerticalAlignment = Element.ALIGN_MIDDLE;
				cell.BackgroundColor = BaseColor.White;

				Paragraph text = new Paragraph();
				text.Alignment = Element.ALIGN_LEFT;
				text.SetLeading(MailmarkRecords.LabelFontSize + 2, 0);
				if (record.SSC != 999 && record.SSC != 99999 && record.SSC != 0) {
					text.Add(new Chunk(string.Format("{0}\n", record.SSC), new Font(baseFont, MailmarkRecords.LabelFontSize - 3, Font.NORMAL)));
				}
				if (record.AddressName != "") text.Add(new Chunk(string.Format("{0}\n", record.AddressName), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				if (record.AddressCompany != "") text.Add(new Chunk(string.Format("{0}\n", record.AddressCompany), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				string[] lines = record.TrimmedAddress().Split(Hlp.CrLf.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				foreach (string line in lines) {
					if (line != "") text.Add(new Chunk(string.Format("{0}\n", line), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				}
				cell.AddElement(text);
				table.AddCell(cell);
			}

			table.CompleteRow();
			doc.Add(table);

			doc.Close();
			fs.Close();
			pw.Close();
			doc = null;
			fs = null;
			pw = null;

		}

		/// <summary>
		/// Same barcode and address layout, but with six rows per A4 sheet and a deeper top margin.
		/// </summary>
		public void Mailmark_Labels_Avery_L4772 (MailmarkRecords records, string folder, string filename, string barcodeFileType, string barcodeFormat) {
			int left = 18;
			int right = 5;
			int top = 65;
			int bottom = 45;
			int numberOfColumns = 4;
			int numberOfRows = 6;
			double verticalGap = 0;

			// File, file stream, document and PDF writer.
			string finalFile = folder + @"\" + filename;
			string outFile = folder + @"\Barcodes";
			string extension = "." + barcodeFileType;

			BaseFont baseFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
			Document doc = new Document(PageSize.A4);
			doc.SetMargins(left, right, top, bottom);
			// The gap uses top twice even though bottom is 45: (842 - 130) / 6 = 118.67, rounded
			// to 119. Six rows take 714 points, which fits in the printable height of 842 - 65 -
			// 45 = 732.
			verticalGap = (doc.PageSize.Height - top * 2) / numberOfRows;
			FileStream fs = new FileStream(finalFile, FileMode.Create, FileAccess.Write);
			PdfWriter pw = PdfWriter.GetInstance(doc, fs);

			doc.Open();

			PdfPTable table = new PdfPTable(numberOfColumns);
			table.WidthPercentage = 100;
			table.DefaultCell.Border = 0;
			if (barcodeFormat == "7-2D") {
				table.SetWidths(new float[] { 20, 80, 21, 79 });
			}
			else if (barcodeFormat == "9-2D") {
				table.SetWidths(new float[] { 24, 76, 25, 75 });
			}
			else if (barcodeFormat == "29-2D-H" || barcodeFormat == "29-2D-V") {
				table.SetWidths(new float[] { 16, 84, 17, 83 });
			}

			foreach (MailmarkRecord record in records) {
				Image pic = Image.GetInstance(outFile + @"\" + "mailmark_" + record.ItemID.ToString() + extension);
				if (barcodeFormat == "7-2D") {
					pic.ScaleAbsolute(36, 36);
				}
				else if (barcodeFormat == "9-2D") {
					pic.ScaleAbsolute(48, 48);
				}
				else if (barcodeFormat == "29-2D-H") {
					pic.ScaleAbsolute(72, 24);
					pic.RotationDegrees = -90;
				}
				else if (barcodeFormat == "29-2D-V") {
					pic.ScaleAbsolute(24, 72);
				}

				PdfPCell cellBarcode = new PdfPCell(pic, false);
				cellBarcode.Border = 0;
				cellBarcode.HorizontalAlignment = Element.ALIGN_RIGHT;
				cellBarcode.VerticalAlignment = Element.ALIGN_MIDDLE;
				cellBarcode.BackgroundColor = BaseColor.White;
				cellBarcode.PaddingRight = 8;
				table.AddCell(cellBarcode);

				PdfPCell cell = new PdfPCell();
				cell.Border = 0;
				cell.FixedHeight = Convert.ToInt32(verticalGap);
				cell.VerticalAlignment = Element.ALIGN_MIDDLE;
				cell.BackgroundColor = BaseColor.White;

				Paragraph text = new Paragraph();
				text.Alignment = Element.ALIGN_LEFT;
				text.SetLeading(MailmarkRecords.LabelFontSize + 2, 0);
				if (record.SSC != 999 && record.SSC != 99999 && record.SSC != 0) {
					text.Add(new Chunk(string.Format("{0}\n", record.SSC), new Font(baseFont, MailmarkRecords.LabelFontSize - 3, Font.NORMAL)));
				}
				if (record.AddressName != "") text.Add(new Chunk(string.Format("{0}\n", record.AddressName), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				if (record.AddressCompany != "") text.Add(new Chunk(string.Format("{0}\n", record.AddressCompany), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				string[] lines = record.TrimmedAddress().Split(Hlp.CrLf.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				foreach (string line in lines) {
					if (line != "") text.Add(new Chunk(string.Format("{0}\n", line), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				}
				cell.AddElement(text);
				table.AddCell(cell);
			}

			table.CompleteRow();
			doc.Add(table);

			doc.Close();
			fs.Close();
			pw.Close();
			doc = null;
			fs = null;
			pw = null;

		}
	
		/// <summary>
		/// Lays out one record per table row, with the barcode on the left and the address on the
		/// right, down an A4 page. Rows flow onto new pages as the table grows.
		/// </summary>
		public void Mailmark_Letter_A4_C5_Envelope (MailmarkRecords records, string folder, string filename, string barcodeFileType, string barcodeFormat) {
			// File, file stream, document and PDF writer.
			int left = 22;		// Final printed page is a few mm to the right.
			int right = 5;
			int top = 46;
			int bottom = 200;
			int numColumns = 2; ;
			double verticalGap = 0;
			string FinalFile = folder + @"\" + filename;
			string outFile = folder + @"\Barcodes";
			string extension = "." + barcodeFileType;


			//Create document to write to, and any fonts we need.
			BaseFont baseFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
			Document doc = new Document(PageSize.A4);
			double ratio = doc.PageSize.Height / Hlp.A4Height;
			top = Convert.ToInt32(top * ratio);
			// Both vertical margins are scaled. At ratio 1 the printable height is 842 - 46 - 200
			// = 596 points.
			bottom = Convert.ToInt32(bottom * ratio);
			doc.SetMargins(left, right, top, bottom);   // L,R,T,B
			// The address cell height sets the row pitch. At ratio 1 it is 45 points, so thirteen
			// rows fit in 596 points when the barcode cell is no taller. Because the row takes its
			// taller cell, 29-2D rows are at least 72 points tall.
			verticalGap = Convert.ToInt32(45 * ratio);
			FileStream fs = new FileStream(FinalFile, FileMode.Create, FileAccess.Write);
			PdfWriter pw = PdfWriter.GetInstance(doc, fs);

			doc.Open();

			// Table with 2 columns. FixedHeight() gives even spacing.
			PdfPTable table = new PdfPTable(numColumns);
			table.WidthPercentage = 100;
			table.DefaultCell.Border = 0;
			if (barcodeFormat == "7-2D") {
				table.SetWidths(new float[] { 15, 85 });
			}
			else if (barcodeFormat == "9-2D") {
				table.SetWidths(new float[] { 17, 83 });
			}
			else if (barcodeFormat == "29-2D-H" || barcodeFormat == "29-2D-V") {
				table.SetWidths(new float[] { 13, 87 });
			}

			// Add each line to the table.
			foreach (MailmarkRecord record in records) {
				// Add the barcode.
				Image pic = Image.GetInstance(outFile + @"\" + "mailmark_" + record.ItemID.ToString() + extension);
				if (barcodeFormat == "7-2D") {
					pic.ScaleAbsolute(36, 36);
				}
				else if (barcodeFormat == "9-2D") {
					pic.ScaleAbsolute(48, 48);
				}
				else if (barcodeFormat == "29-2D-H") {
					pic.ScaleAbsolute(72, 24);
					pic.RotationDegrees = -90;
				}
				else if (barcodeFormat == "29-2D-V") {
					pic.ScaleAbsolute(24, 72);
				}

				PdfPCell cellBarcode = new PdfPCell(pic, false);
				cellBarcode.Border = 0;
				cellBarcode.HorizontalAlignment = Element.ALIGN_RIGHT;
				cellBarcode.VerticalAlignment = Element.ALIGN_MIDDLE;
				cellBarcode.BackgroundColor = BaseColor.White;
				cellBarcode.PaddingRight = 8;
				table.AddCell(cellBarcode);

				// Add the address block.
				PdfPCell cell = new PdfPCell();
				cell.Border = 0;
				cell.FixedHeight = Convert.ToInt32(verticalGap);
				cell.VerticalAlignment = Element.ALIGN_MIDDLE;
				cell.BackgroundColor = BaseColor.White;

				// Add text with in line line spacing.
				Paragraph text = new Paragraph();
				text.Alignment = Element.ALIGN_LEFT;
				// A fixed 12-point leading is used here instead of one derived from LabelFontSize,
				// so line spacing does not follow the font size setting.
				text.SetLeading(12, 0);
				if (record.SSC != 999 && record.SSC != 99999 && record.SSC != 0) {
					text.Add(new Chunk(string.Format("{0}\n", record.SSC), new Font(baseFont, MailmarkRecords.LabelFontSize - 3, Font.NORMAL)));
				}
				if (record.AddressName != "") text.Add(new Chunk(string.Format("{0}\n", record.AddressName), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				if (record.AddressCompany != "") text.Add(new Chunk(string.Format("{0}\n", record.AddressCompany), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				string[] lines = record.TrimmedAddress().Split(Hlp.CrLf.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				foreach (string line in lines) {
					if (line != "") text.Add(new Chunk(string.Format("{0}\n", line), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				}

				// Add cell to table.
				cell.AddElement(text);
				table.AddCell(cell);

			}

			// Write the table to the document and close resources.
			table.CompleteRow();
			doc.Add(table);

			doc.Close();
			fs.Close();
			pw.Close();
			doc = null;
			fs = null;
			pw = null;
		}

		/// <summary>
		/// Same row layout as the A4 letter, but on landscape A5, with the margins chosen so that
		/// only one row fits on each page. Each record therefore lands on its own page.
		/// </summary>
		public void Mailmark_Letter_A5_C5_Envelope (MailmarkRecords records, string folder, string filename, string barcodeFileType, string barcodeFormat) {
			// File, file stream, document and PDF writer.
			int left = 22;		// Final printed page is a few mm to the right.
			int right = 5;
			int top = 46;
			int bottom = 200;
			int numColumns = 2; ;
			double verticalGap = 0;
			string FinalFile = folder + @"\" + filename;
			string outFile = folder + @"\Barcodes";
			string extension = "." + barcodeFileType;

			// With no Barcodes folder the method returns before any output file is created.
			if (!Hlp.FolderExists(outFile)) {
				return;
			}

			//Create document to write to, and any fonts we need.
			BaseFont baseFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
			// Rotate swaps width and height, so PageSize.Height below is the short side of A5 (420
			// points).
			Document doc = new Document(PageSize.A5.Rotate());
			// This scale uses Hlp.A4Height less 150 as its reference, not the full A4 height.
			double ratio = doc.PageSize.Height / (Hlp.A4Height - 150);
			top = Convert.ToInt32(top * ratio);
			verticalGap = Convert.ToInt32(45 * ratio);
			// The bottom margin leaves a band exactly one verticalGap tall, which overrides the
			// initial 200. If ratio were 0.6, top becomes 28 (from 27.6), verticalGap becomes 27,
			// and bottom becomes 420 - 28 - 27 = 365.
			bottom = Convert.ToInt32(doc.PageSize.Height) - top - Convert.ToInt32(verticalGap);
			doc.SetMargins(left, right, top, bottom);   // L,R,T,B
			FileStream fs = new FileStream(FinalFile, FileMode.Create, FileAccess.Write);
			PdfWriter pw = PdfWriter.GetInstance(doc, fs);

			doc.Open();

			// Table with 2 columns. FixedHeight() gives even spacing.
			PdfPTable table = new PdfPTable(numColumns);
			table.WidthPercentage = 100;
			table.DefaultCell.Border = 0;
			if (barcodeFormat == "7-2D") {
				table.SetWidths(new float[] { 15, 85 });
			}
			else if (barcodeFormat == "9-2D") {
				table.SetWidths(new float[] { 17, 83 });
			}
			else if (barcodeFormat == "29-2D-H" || barcodeFormat == "29-2D-V") {
				table.SetWidths(new float[] { 13, 87 });
			}

			// Add each line to the table.
			foreach (MailmarkRecord record in records) {
				// Add the barcode.
				Image pic = Image.GetInstance(outFile + @"\" + "mailmark_" + record.ItemID.ToString() + extension);
				if (barcodeFormat == "7-2D") {
					pic.ScaleAbsolute(36, 36);
				}
				else if (barcodeFormat == "9-2D") {
					pic.ScaleAbsolute(48, 48);
				}
				else if (barcodeFormat == "29-2D-H") {
					pic.ScaleAbsolute(72, 24);
					pic.RotationDegrees = -90;
				}
				else if (barcodeFormat == "29-2D-V") {
					pic.ScaleAbsolute(24, 72);
				}

				PdfPCell cellBarcode = new PdfPCell(pic, false);
				cellBarcode.Border = 0;
				cellBarcode.HorizontalAlignment = Element.ALIGN_RIGHT;
				cellBarcode.VerticalAlignment = Element.ALIGN_MIDDLE;
				cellBarcode.BackgroundColor = BaseColor.White;
				cellBarcode.PaddingRight = 8;
				table.AddCell(cellBarcode);

				// Add the address block.
				PdfPCell cell = new PdfPCell();
				cell.Border = 0;
				cell.FixedHeight = Convert.ToInt32(verticalGap);
				cell.VerticalAlignment = Element.ALIGN_MIDDLE;
				cell.BackgroundColor = BaseColor.White;

				// Add text with in line line spacing.
				Paragraph text = new Paragraph();
				text.Alignment = Element.ALIGN_LEFT;
				text.SetLeading(12, 0);
				if (record.SSC != 999 && record.SSC != 99999 && record.SSC != 0) {
					text.Add(new Chunk(string.Format("{0}\n", record.SSC), new Font(baseFont, MailmarkRecords.LabelFontSize - 3, Font.NORMAL)));
				}
				if (record.AddressName != "") text.Add(new Chunk(string.Format("{0}\n", record.AddressName), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				if (record.AddressCompany != "") text.Add(new Chunk(string.Format("{0}\n", record.AddressCompany), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				string[] lines = record.TrimmedAddress().Split(Hlp.CrLf.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				foreach (string line in lines) {
					if (line != "") text.Add(new Chunk(string.Format("{0}\n", line), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				}

				// Add cell to table.
				cell.AddElement(text);
				table.AddCell(cell);

			}

			// Write the table to the document and close resources.
			table.CompleteRow();
			doc.Add(table);

			doc.Close();
			fs.Close();
			pw.Close();
			doc = null;
			fs = null;
			pw = null;

		}
	
		/// <summary>
		/// Produces sample pages sized to a PDF template: for each record, the template's first
		/// page is stamped onto the current page and a two-column barcode and address table is
		/// added.
		/// </summary>
		public void QA_sample_c5 (MailmarkRecords records, string folder, string filename, string barcodeFileType, string barcodeFormat) {
			string templateFilename = "mailmark_qa_sample_c5.pdf";

			int left = 18;
			int right = 5;
			int top = 65;
			int bottom = 45;
			int numberOfRows = 1;
			int numberOfColumns = 2;
			double verticalGap = 0;

			// File, file stream, document and PDF writer.
			string finalFile = folder + @"\" + filename;
			string outFile = folder + @"\Barcodes";
			string extension = "." + barcodeFileType;
			BaseFont baseFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
			// A bare filename, so PdfReader resolves it against the process's current directory;
			// getTemplateFile is not used here.
			PdfReader templateDocument = new PdfReader(templateFilename);

			// Get size of template file.
			Rectangle size = templateDocument.GetPageSizeWithRotation(1);
			Document doc = new Document(size);
			FileStream fs = new FileStream(finalFile, FileMode.Create, FileAccess.Write);
			PdfWriter pw = PdfWriter.GetInstance(doc, fs);

			doc.Open();
			// With one row, the address cell is the page height minus twice the top margin, which
			// is H - 130 points.
			verticalGap = (doc.PageSize.Height - top * 2) / numberOfRows;
			doc.Open();

			foreach (MailmarkRecord record in records) {
				Document document = new Document(size);
				document.SetMargins(left, right, top, bottom);
				PdfContentByte cb = pw.DirectContent;
				// The template's page 1 is imported through the writer and drawn at the page
				// origin on the direct content of whichever page is current when the record is
				// processed.
				PdfImportedPage templatePage = pw.GetImportedPage(templateDocument, 1);

				cb.AddTemplate(templatePage, 0, 0);
				PdfPTable table = new PdfPTable(numberOfColumns);
				table.WidthPercentage = 100;
				table.DefaultCell.Border = 0;
				Image pic = Image.GetInstance(outFile + @"\" + "mailmark_" + record.ItemID.ToString() + extension);
				// Only "7-2D", "9-2D" and exactly "29-2D" are matched here. "29-2D-H" and
				// "29-2D-V" match none of them, which leaves the image at its own size and the
				// columns at equal widths.
				if (barcodeFormat == "7-2D") {
					table.SetWidths(new float[] { 15, 85 });
					pic.ScaleAbsolute(36, 36);
				}
				else if (barcodeFormat == "9-2D") {
					table.SetWidths(new float[] { 17, 83 });
					pic.ScaleAbsolute(48, 48);
				}
				if (barcodeFormat == "29-2D") {
					table.SetWidths(new float[] { 13, 87 });
					pic.ScaleAbsolute(72, 24);
					pic.RotationDegrees = -90;
				}

				PdfPCell cellBarcode = new PdfPCell(pic, false);
				cellBarcode.Border = 0;
				cellBarcode.HorizontalAlignment = Element.ALIGN_RIGHT;
				cellBarcode.VerticalAlignment = Element.ALIGN_MIDDLE;
				cellBarcode.BackgroundColor = BaseColor.White;
				cellBarcode.PaddingRight = 8;
				table.AddCell(cellBarcode);

				PdfPCell cell = new PdfPCell();
				cell.Border = 0;
				cell.FixedHeight = Convert.ToInt32(verticalGap);
				cell.VerticalAlignment = Element.ALIGN_MIDDLE;
				cell.BackgroundColor = BaseColor.White;

				Paragraph text = new Paragraph();
				text.Alignment = Element.ALIGN_LEFT;
				text.SetLeading(12, 0);
				// Unlike the other Mailmark methods, this always prints the name, even an empty
				// one, and never prints SSC or company.
				text.Add(new Chunk(string.Format("{0}\n", record.AddressName), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				string[] lines = record.TrimmedAddress().Split(Hlp.CrLf.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				foreach (string line in lines) {
					text.Add(new Chunk(string.Format("{0}\n", line), new Font(baseFont, MailmarkRecords.LabelFontSize, Font.NORMAL)));
				}
				cell.AddElement(text);
				table.AddCell(cell);

				// Each record gets a new table, which is completed and added on its own, so
				// records follow one another down the document flow.
				table.CompleteRow();
				doc.Add(table);
			}

			doc.Close();
			fs.Close();
			doc = null;
			fs = null;
		}

		/// <summary>
		/// Returns the local path of a named template and downloads it first if it is absent. It
		/// returns an empty string when the file still does not exist afterwards, so callers must
		/// check for "".
		/// </summary>
		string getTemplateFile (string pdfTemplateFile) {
			string templateFile = "";
			string templateFolder = Hlp.WorkFilesFolder + @"\templates";
			// The templates folder is created before the download so the file has somewhere to
			// land.
			Hlp.CreateFolder(templateFolder);

			// Download file if it doesn't exist.
			string localFilePath = templateFolder + @"\" + pdfTemplateFile;
			if (!Hlp.FileExists(localFilePath)) {
				// The download happens only when no local copy exists, so a cached template is
				// reused as-is on later calls.
				Hlp.DownloadWebFile (Hlp.UrlIxleLix + "/content/system_data_files/templates/" + pdfTemplateFile, pdfTemplateFile, false);
			}

			if (Hlp.FileExists(localFilePath)) {
				templateFile = localFilePath;
			}

			return templateFile;
		}

	}
}
