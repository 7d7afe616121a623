/*
 * Plain data holders for a product and price extract. A DesktopProductList carries the extraction
 * time, two tray discount values and its DesktopProduct entries; each product carries its
 * ProductPrice rows and item format names; ItemAttribute is a separate name/value pair with a
 * Changed flag. The types have no behaviour, and every field is public and read or filled by other
 * code.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;



namespace IxleLix
{
    #region Supporting Classes

    // used to manage product data extract WCF interface
    public class DesktopProductList
    {
        public DateTime DateExtracted { get; set; }

        public double DiscountTrayLetters { get; set; }
        public double DiscountTrayLargeLetters { get; set; }

        /// <summary>
        /// Products, like ProductPrices and ItemFormats below, has no initializer and is null until
        /// assigned, so readers must test for null before iterating.
        /// </summary>
        public List<DesktopProduct> Products { get; set; }
    }

    public class DesktopProduct
    {
        public long ProductID = 0;
        public string Name = "";
        public string Category = "";
        /// <summary>
        /// Service starts at 1, unlike the numeric fields around it, which start at 0.
        /// </summary>
        public long Service = 1;
        public string ServiceCode = "";
        public string BarcodeOption = "";
        public string SortingType = "";
        
        public bool Mailmark = false;
        public string MailmarkSAPCode = "";
        public string ProductCode = "";

        public List<ProductPrice> ProductPrices;
        public List<string> ItemFormats;
    }

    public class ProductPrice
    {
        public long ProductPriceID = 0;

        public DateTime EffectiveDate;
        public int Class = 0;
        public long WeightTo = 0;
        /// <summary>
        /// Prices and volume bands come in five numbered slots (Price1 to Price5, VolumeBandFrom1
        /// to 5, VolumeBandTo1 to 5, VolumeBand1 to 5), all starting at zero or empty.
        /// </summary>
        public double Price1 = 0;
        public double Price2 = 0;
        public double Price3 = 0;
        public double Price4 = 0;
        public double Price5 = 0;
        public long VolumeBandFrom1 = 0;
        public long VolumeBandFrom2 = 0;
        public long VolumeBandFrom3 = 0;
        public long VolumeBandFrom4 = 0;
        public long VolumeBandFrom5 = 0;
        public long VolumeBandTo1 = 0;
        public long VolumeBandTo2 = 0;
        public long VolumeBandTo3 = 0;
        public long VolumeBandTo4 = 0;
        public long VolumeBandTo5 = 0;
        public string ItemFormat = "";
        public string Service = "";
        public string ProductCode = "";
        public string ProductName = "";
        public string PriceType = "";
        public string VolumeBand1 = "";
        public string VolumeBand2 = "";
        public string VolumeBand3 = "";
        public string VolumeBand4 = "";
        public string VolumeBand5 = "";
    }

    public class ItemAttribute
    {
        public long ItemID = 0;
        public string Name = "";
        public string Value = "";
        public bool Changed = false;
    }

    #endregion
}
