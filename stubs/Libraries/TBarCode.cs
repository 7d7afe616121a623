// Stands in for the commercial TEC-IT TBarCode library (namespace TECIT.TBarCode), which no registry
// serves. Only the members the program calls. Data Matrix and QR Code are encoded by ZXing.Net;
// Postnet and RM4SCC (Royal Mail 4-state customer code) bars are laid out here from the published
// symbologies. The bitmap is white with black modules, quiet zone included.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using ZXing;
using ZXing.Common;
using ZXing.Datamatrix;
using ZXing.Datamatrix.Encoder;
using ZXing.QrCode;
using Dimension = ZXing.Dimension;

namespace TECIT.TBarCode
{
    public enum LicenseType { Single, Site, Developer, Web }

    public enum TBarCodeProduct { TBarCode, TBCUE }

    public enum BarcodeType { RoyalMailData2D, MailmarkCMDM, DataMatrix, QRCode, Postnet, RM4SCC }

    public enum DataMatrixFormat { DataMatrix, ECC200 }

    public enum DataMatrixSize { Automatic, S7x7, S9x9, S29x29, S8x18, S8x32, S10x10, S12x12, S14x14, S16x16, S16x36, S16x48, S20x20, S24x24, S32x32, S36x36 }

    public enum EncodingMode { Automatic }

    public enum QRCodeFormat { Standard }

    public enum QRCodeVersion { Automatic, S25x25, S33x33, S45x45, S57x57, S61x61, S69x69, S105x105, S125x125, S153x153 }

    public class DataMatrixSettings
    {
        public DataMatrixFormat Format = DataMatrixFormat.ECC200;
        public DataMatrixSize Size = DataMatrixSize.Automatic;
    }

    public class QRCodeSettings
    {
        public QRCodeFormat Format = QRCodeFormat.Standard;
        public QRCodeVersion Version = QRCodeVersion.Automatic;
    }

    public class Barcode : IDisposable
    {
        public BarcodeType BarcodeType = BarcodeType.DataMatrix;
        public EncodingMode EncodingMode = EncodingMode.Automatic;
        public bool TranslateEscapeSequences = false;
        public float Dpi = 96;
        public string Data = "";
        public Rectangle BoundingRectangle = Rectangle.Empty;
        public DataMatrixSettings DataMatrix = new DataMatrixSettings();
        public QRCodeSettings QRCode = new QRCodeSettings();

        // The library's own registration: kept, it changes nothing in the drawing.
        private string licensee;
        private LicenseType licenseType;
        private int licenseNumber;
        private string licenseKey;
        private TBarCodeProduct product;

        // Four-state code characters; a character's row gives its ascenders, its column its descenders.
        private const string RM4SCCCharacters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        // Which of the four bars of a character are set, for row or column values 1 to 6.
        private static readonly string[] RM4SCCPatterns = { "0011", "0101", "0110", "1001", "1010", "1100" };
        // Postnet bars per digit, 1 = tall bar.
        private static readonly string[] PostnetPatterns = { "11000", "00011", "00101", "00110", "01001", "01010", "01100", "10001", "10010", "10100" };

        public void License(string licensee, LicenseType type, int number, string key, TBarCodeProduct product)
        {
            this.licensee = licensee;
            this.licenseType = type;
            this.licenseNumber = number;
            this.licenseKey = key;
            this.product = product;
        }

        public Size CalculateOptimalBitmapSize(Graphics g, int xScale, int yScale)
        {
            BitMatrix modules = Encode();
            int quietZone = QuietZone();
            return new Size((modules.Width + 2 * quietZone) * xScale, (modules.Height + 2 * quietZone) * yScale);
        }

        public Bitmap DrawBitmap()
        {
            BitMatrix modules = Encode();
            int quietZone = QuietZone();
            Size size = BoundingRectangle.Size;
            if (size.Width <= 0 || size.Height <= 0)
            {
                size = CalculateOptimalBitmapSize(null, 2, 2);
            }
            int xScale = Math.Max(1, size.Width / (modules.Width + 2 * quietZone));
            int yScale = Math.Max(1, size.Height / (modules.Height + 2 * quietZone));
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            bitmap.SetResolution(Dpi, Dpi);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                for (int y = 0; y < modules.Height; y++)
                {
                    for (int x = 0; x < modules.Width; x++)
                    {
                        if (modules[x, y])
                        {
                            graphics.FillRectangle(Brushes.Black, (x + quietZone) * xScale, (y + quietZone) * yScale, xScale, yScale);
                        }
                    }
                }
            }
            return bitmap;
        }

        public void Dispose()
        {
        }

        private int QuietZone()
        {
            return BarcodeType == BarcodeType.QRCode ? 4 : 2;
        }

        /// <summary>
        /// The symbol as a matrix of modules, without quiet zone.
        /// </summary>
        private BitMatrix Encode()
        {
            string data = TranslateEscapeSequences ? Regex.Unescape(Data) : Data;
            switch (BarcodeType)
            {
                case BarcodeType.Postnet:
                    return EncodePostnet(data);
                case BarcodeType.RM4SCC:
                    return EncodeRM4SCC(data);
                case BarcodeType.QRCode:
                    QrCodeEncodingOptions qrOptions = new QrCodeEncodingOptions { Margin = 0 };
                    if (QRCode.Version != QRCodeVersion.Automatic)
                    {
                        int[] versions = { 0, 2, 4, 7, 10, 11, 13, 22, 27, 34 };
                        qrOptions.QrVersion = versions[(int)QRCode.Version];
                    }
                    return new BarcodeWriterGeneric { Format = BarcodeFormat.QR_CODE, Options = qrOptions }.Encode(data);
                default:
                    DatamatrixEncodingOptions dmOptions = new DatamatrixEncodingOptions { Margin = 0 };
                    if (DataMatrix.Size != DataMatrixSize.Automatic)
                    {
                        dmOptions.MinSize = dmOptions.MaxSize = DataMatrixDimension(DataMatrix.Size);
                    }
                    if (BarcodeType == BarcodeType.RoyalMailData2D || BarcodeType == BarcodeType.MailmarkCMDM)
                    {
                        // Mailmark 2D data begins in C40, which its symbol sizes are counted for.
                        dmOptions.DefaultEncodation = Encodation.C40;
                    }
                    return new BarcodeWriterGeneric { Format = BarcodeFormat.DATA_MATRIX, Options = dmOptions }.Encode(data);
            }
        }

        /// <summary>
        /// Width (columns) and height (rows) in modules. The Mailmark 2D types 7, 9 and 29 are
        /// Data Matrix ECC200 of 24x24, 32x32 and 16x48 modules.
        /// </summary>
        private static Dimension DataMatrixDimension(DataMatrixSize size)
        {
            switch (size)
            {
                case DataMatrixSize.S7x7: return new Dimension(24, 24);
                case DataMatrixSize.S9x9: return new Dimension(32, 32);
                case DataMatrixSize.S29x29: return new Dimension(48, 16);
                case DataMatrixSize.S8x18: return new Dimension(18, 8);
                case DataMatrixSize.S8x32: return new Dimension(32, 8);
                case DataMatrixSize.S16x36: return new Dimension(36, 16);
                case DataMatrixSize.S16x48: return new Dimension(48, 16);
                default:
                    // Square sizes: "S10x10" and so on.
                    int side = Convert.ToInt32(size.ToString().Substring(1).Split('x')[0]);
                    return new Dimension(side, side);
            }
        }

        /// <summary>
        /// Postnet: a tall frame bar, five bars for each digit and for the check digit (the sum of
        /// the digits made up to a multiple of 10), a tall frame bar. Tall bars are 10 modules high,
        /// short bars 4, each bar one module wide with one module between bars.
        /// </summary>
        private static BitMatrix EncodePostnet(string data)
        {
            string bars = "1";
            int sum = 0;
            foreach (char c in data)
            {
                if (c >= '0' && c <= '9')
                {
                    bars += PostnetPatterns[c - '0'];
                    sum += c - '0';
                }
            }
            bars += PostnetPatterns[(10 - sum % 10) % 10] + "1";
            BitMatrix matrix = new BitMatrix(2 * bars.Length - 1, 10);
            for (int i = 0; i < bars.Length; i++)
            {
                if (bars[i] == '1')
                {
                    matrix.setRegion(2 * i, 0, 1, 10);
                }
                else
                {
                    matrix.setRegion(2 * i, 6, 1, 4);
                }
            }
            return matrix;
        }

        /// <summary>
        /// RM4SCC: a start bar (ascender), four bars for each character and for the check character,
        /// a stop bar (full height). The check character's row is the sum of the rows modulo 6 and
        /// its column the sum of the columns modulo 6 (0 counting as 6). A bar is 8 modules high at
        /// most: 3 for the ascender, 2 for the tracker, 3 for the descender.
        /// </summary>
        private static BitMatrix EncodeRM4SCC(string data)
        {
            string ascenders = "1";
            string descenders = "0";
            int rowSum = 0;
            int columnSum = 0;
            foreach (char c in data.ToUpper())
            {
                int index = RM4SCCCharacters.IndexOf(c);
                if (index >= 0)
                {
                    ascenders += RM4SCCPatterns[index / 6];
                    descenders += RM4SCCPatterns[index % 6];
                    rowSum += index / 6 + 1;
                    columnSum += index % 6 + 1;
                }
            }
            int checkRow = (rowSum + 5) % 6;
            int checkColumn = (columnSum + 5) % 6;
            ascenders += RM4SCCPatterns[checkRow] + "1";
            descenders += RM4SCCPatterns[checkColumn] + "1";
            BitMatrix matrix = new BitMatrix(2 * ascenders.Length - 1, 8);
            for (int i = 0; i < ascenders.Length; i++)
            {
                matrix.setRegion(2 * i, 3, 1, 2);
                if (ascenders[i] == '1')
                {
                    matrix.setRegion(2 * i, 0, 1, 3);
                }
                if (descenders[i] == '1')
                {
                    matrix.setRegion(2 * i, 5, 1, 3);
                }
            }
            return matrix;
        }
    }
}
