/*
 * Extracts the plain text of each PDF page with iTextSharp and appends it to an output file. It
 * reports bad names or a missing input as a returned status string instead of throwing.
 */
using System.IO;
using System.Text;

using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;

namespace IxleLix
{
  public class PdfToHtmlManager
  {
    public string ConvertPdf(string inputFileName, string outputFileName)
    {
      if (string.IsNullOrEmpty(inputFileName) || string.IsNullOrEmpty(outputFileName))
      {
        return "File name error";
      }

      if (!File.Exists(inputFileName))
      {
        return $"File does not exist";
      }

      // This first reader only supplies the page count and is closed before any page is extracted.
      PdfReader pdfReader = new PdfReader(inputFileName);
      int readerCount = pdfReader.NumberOfPages;
      pdfReader.Close();

      // The true flag opens the file in append mode, so existing output is kept. Page texts follow
      // it in page order, starting at page 1, with no separator between pages.
      StreamWriter wr = new StreamWriter(outputFileName, true, Encoding.UTF8);
      for (int index = 1; index <= readerCount; ++index)
      {
        ITextExtractionStrategy strategy = new SimpleTextExtractionStrategy();
        PdfReader thisPdfReader = new PdfReader(inputFileName);
        string currentText = PdfTextExtractor.GetTextFromPage(thisPdfReader, index, strategy);
        wr.Write(currentText);
        thisPdfReader.Close();
      }

      wr.Close();
      return "Conversion successful";
    }


  }
}
