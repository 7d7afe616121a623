/*
 * Data holder pairing an area code with its area name.
 */
namespace IxleLix
{
    class Sort5Record
    {
        public string AreaCode = "";
        public string AreaName = "";

    }
}
