/*
 * A name-correction pair used to retry failed country-name lookups.
 */
namespace IxleLix
{
    class CountryNameExceptionRecord
    {
        public string CountryWrong = "";
        public string CountryRight = "";
    }
}
