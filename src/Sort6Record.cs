/*
 * Data holder linking a selection code to an area code.
 */
namespace IxleLix
{
    class Sort6Record
    {
        public long SelectionCode = 0;
        public string AreaCode = "";
       
    }
}
