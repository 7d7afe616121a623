/*
 * Plain data holder for one cage break entry: a range from FromSSC to ToSSC with three class
 * flags, a bundle count, bag label, cage, distribution centre and postcode areas.
 */
namespace IxleLix
{
    class CageBreakRecord
    {
        public long  FromSSC = 0;
        public long ToSSC = 0;
        public string SSCName = "";
        public bool Class1 = false;
        public bool Class2 = false;
        public bool ClassE = false;
        public long NoOfBundles = 0;
        public string BagLabelCode = "";
        public string CageIdentifier = "";
        public string DistributionCentre = "";
        public string PostcodeAreas = "";

    }
}
