/*
 * Imports a manifest file into the mailmark records for one job, using the CSV or XML importer
 * chosen by ImportFileType. Before the import, the job is tagged with SupplyChainID. If an XML
 * import fails, one retry runs on a repaired copy of the file. Set FileName, Job and SupplyChainID
 * before calling RunImport. If Job is null or SupplyChainID is empty, nothing is imported and the
 * Response is returned without setting Success or Message.
 */
using System;
using System.Data;

namespace IxleLix.classes {
    class ProcessManifestImport {
        public MailmarkProcessing Process = new MailmarkProcessing();
        public Parameter Job;
        public string FileName = "";
        public string SupplyChainID = "";
        public string ImportFileType = "CSV";
        public bool TestMode = false;

        public Response RunImport() {
            bool ok = true;
            var r = new Response();
            if (!Hlp.FileExists(FileName)) {
                ok = false;
                r.Message = "Error: Import file does not exist";
            }

            if (ok && Job != null && SupplyChainID != "") {
                // Falls back to "Test" when no Mailmark UseEnvironment parameter is set.
                string s = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test");

                // set the Supply Chain ID that will be used by the import
                Hlp.Mailmark.SupplyChainIDList.GetParameter(s, SupplyChainID);
                Job.SetItemValue("supply_chain_id", SupplyChainID);

                // creat a new mailmark record processing object that will be used to import the manifest
                Process.MailmarkRecords = new MailmarkRecords(Job);

                // import manifest from specified file
                var rr = new Response();
                if (ImportFileType == "CSV") {
                    rr = Process.MailmarkRecords.ImportManifestCSV(FileName, TestMode, Job);
                } else if (ImportFileType == "XML") {
                    rr = Process.MailmarkRecords.ImportManifestXML(FileName, TestMode, Job);
                    if(! rr.Success) {
                        // For example, "orders.xml" becomes "orders_fix.xml". Replace is
                        // case-sensitive, so "orders.XML" is unchanged and falls through to
                        // "orders.XML_fix.xml".
                        string newFileName = FileName.Replace(".xml", "_fix.xml");
                        if (newFileName == FileName) {
                            newFileName = FileName + "_fix.xml";
                        }
                        rr = Process.MailmarkRecords.FixXMLData(FileName, newFileName);
                        if (rr.Success) {
                            rr = Process.MailmarkRecords.ImportManifestXML(newFileName, TestMode, Job);
                        }
                        // The repaired copy is deleted whether or not the repair or the retry
                        // succeeded.
                        Hlp.DeleteFile(newFileName);
                    }
                }

                if (rr.Success) {
                    r.Success = true;
                } else if (rr.Message.Contains("invalid")) {
                    r.Message = "Error: Import file is not formatted correctly";
                } else {
                    r.Message = "Error: " + rr.Message;
                }
            } // ok

            return r;
        }
    } // class
} // namespace
