/*
 * Data holder pairing an SSC value with a corresponding SSC48 value.
 */
namespace IxleLix
{
    class Sort48Record
    {
        public long SSC = 0;
        public long SSC48 = 0;
    }
}
