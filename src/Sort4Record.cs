/*
 * Data holder pairing a selection code with a post town name.
 */
namespace IxleLix
{
    class Sort4Record
    {
        public long SelectionCode = 0;
        public string PostTown = "";


    }
}
