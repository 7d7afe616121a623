/*
 * Builds a two-paragraph A4 PDF in a temp file with iTextSharp, converts it with
 * PdfToHtmlManager.ConvertPdf and checks that each paragraph comes back as a whole line of the
 * text output.
 */
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace IxleLix.Tests
{
    public class PdfToHtmlManagerTests
    {
        [Fact]
        public void ConvertPdfWritesTheTextOfEachLine()
        {
            string pdf = Path.GetTempFileName(), text = Path.GetTempFileName();
            // The output file then exists only if ConvertPdf writes it.
            File.Delete(text);
            using (FileStream stream = new FileStream(pdf, FileMode.Create))
            {
                Document document = new Document(PageSize.A4);
                PdfWriter.GetInstance(document, stream);
                document.Open();
                document.Add(new Paragraph("Mailsort summary for job 0000001"));
                document.Add(new Paragraph("Items sorted: 30"));
                // Closing the document finishes the PDF before the stream is disposed.
                document.Close();
            }

            Assert.Equal("Conversion successful", new PdfToHtmlManager().ConvertPdf(pdf, text));
            string[] lines = File.ReadAllLines(text);
            Assert.Contains("Mailsort summary for job 0000001", lines);
            Assert.Contains("Items sorted: 30", lines);
        }
    }
}
