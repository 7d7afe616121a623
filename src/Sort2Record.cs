/*
 * Data holder pairing a selection code with one label text.
 */
namespace IxleLix
{
    class Sort2Record
    {
        public long SelectionCode = 0;
        public string LabelText = "";

    }
}
