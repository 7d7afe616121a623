/*
 * Public data holder for one record keyed by version and selection code, carrying delivery speed,
 * mail option, format, office and description fields; MCSC starts as "00" rather than empty.
 */
namespace IxleLix
{
  public  class FLRecord
    {
      public long VersionID=0;
      public long SelectionCode=0;
      public long DeliverySpeed = 0;
      public string MailOption = "";
      public string ItemFormat = "";
      public string OwningDestinationOffice = "";
      public string ProcessingDestinationOffice = "";
      public string DestinationDescription = "";
      public string AlphaCode = "";
      public string MCSC = "00";

    }
}
