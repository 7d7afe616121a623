// Stands in for the text extraction of iTextSharp (namespace iTextSharp.text.pdf.parser), which the
// served port iTextSharp.LGPLv2.Core lacks. Only what PdfToHtmlManager uses: PdfTextExtractor,
// ITextExtractionStrategy and SimpleTextExtractionStrategy. It walks the page's content stream with
// the port's PdfContentParser and collects the strings shown by Tj, TJ, ' and ". Strings are read in
// WinAnsiEncoding, the encoding of the standard fonts that the port writes.
using System.Collections.Generic;
using System.Text;

namespace iTextSharp.text.pdf.parser
{
    /// <summary>
    /// Collects the text that PdfTextExtractor finds on a page.
    /// </summary>
    public interface ITextExtractionStrategy
    {
        void RenderText(string text);
        void NewLine();
        string GetResultantText();
    }

    /// <summary>
    /// Keeps the text in content stream order; a new line is begun only before further text.
    /// </summary>
    public class SimpleTextExtractionStrategy : ITextExtractionStrategy
    {
        private StringBuilder result = new StringBuilder();
        private bool newLine = false;

        public void RenderText(string text)
        {
            if (newLine && result.Length > 0)
            {
                result.Append('\n');
            }
            newLine = false;
            result.Append(text);
        }

        public void NewLine()
        {
            newLine = true;
        }

        public string GetResultantText()
        {
            return result.ToString();
        }
    }

    public static class PdfTextExtractor
    {
        public static string GetTextFromPage(PdfReader reader, int pageNumber, ITextExtractionStrategy strategy)
        {
            PdfContentParser parser = new PdfContentParser(new PrTokeniser(reader.GetPageContent(pageNumber)));
            List<PdfObject> operands = new List<PdfObject>();
            float lineY = 0;
            while (parser.Parse(operands).Count > 0)
            {
                switch (operands[operands.Count - 1].ToString())
                {
                    case "Tj":
                        strategy.RenderText(Decode(operands[0]));
                        break;
                    case "'":
                        strategy.NewLine();
                        strategy.RenderText(Decode(operands[0]));
                        break;
                    case "\"":
                        strategy.NewLine();
                        strategy.RenderText(Decode(operands[2]));
                        break;
                    case "TJ":
                        foreach (PdfObject item in ((PdfArray)operands[0]).ArrayList)
                        {
                            if (item.IsString())
                            {
                                strategy.RenderText(Decode(item));
                            }
                            else if (((PdfNumber)item).FloatValue < -200)
                            {
                                // A move of more than a fifth of the font size stands for a space.
                                strategy.RenderText(" ");
                            }
                        }
                        break;
                    case "Td":
                    case "TD":
                        if (((PdfNumber)operands[1]).FloatValue != 0)
                        {
                            strategy.NewLine();
                        }
                        break;
                    case "Tm":
                        if (((PdfNumber)operands[5]).FloatValue != lineY)
                        {
                            lineY = ((PdfNumber)operands[5]).FloatValue;
                            strategy.NewLine();
                        }
                        break;
                    case "T*":
                    case "ET":
                        strategy.NewLine();
                        break;
                }
            }
            return strategy.GetResultantText();
        }

        private static string Decode(PdfObject text)
        {
            return PdfEncodings.ConvertToString(((PdfString)text).GetBytes(), BaseFont.WINANSI);
        }
    }
}
