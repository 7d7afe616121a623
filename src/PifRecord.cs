/*
 * Carries the seven text columns of one PIF row as read back during DPS matching, each starting
 * empty.
 */
using System.Data.OleDb;

namespace IxleLix
{
  public class PifRecord
  {
    public string Postcode = "";
    public string Dps = "";
    public string Checkdigit = "";
    public string Displaytext = "";
    public string Add1 = "";
    public string Add2 = "";
    public string Add3 = "";

    public PifRecord()
    {

    }


  }
}
