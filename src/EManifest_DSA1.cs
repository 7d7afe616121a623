/*
 * Collects a manifest file path and file type for one supply chain, shows that chain's parameters,
 * and on Next imports the file and hands the result to the next wizard step. Load fills the labels
 * from the supply chain's parameter and sets the file filter to match the selected type.
 * cmdNext_Click builds the job id, the Parameters object and its Mailmark parameter. The import
 * fills that parameter, and EManifest_DSA2 then receives it. Progress is passed through the shared
 * Hlp.ProgressMessage and Hlp.ProgressPercent values, which statusBarUpdate reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxleLix.classes;

namespace IxleLix
{
    /// <summary>
    /// Step 1 of the manifest file import: the user picks a manifest file (CSV in the item-data
    /// layout, or XML) for the chosen supply chain. Next imports it into a new job and opens
    /// EManifest_DSA2 with the imported records.
    /// </summary>
    public partial class EManifest_DSA1 : Form
    {
        /// <summary>
        /// The caller sets these fields before showing the form; Load reads SupplyChainID and
        /// UseEnvironment, and cmdNext_Click replaces JobID with a fresh id.
        /// </summary>
        public string PreviousFormName = "";
        public string JobID = "";
        public string SupplyChainID = "";
        public string UseEnvironment = "";
        /// <summary>
        /// IsNew is only passed on to EManifest_DSA2.
        /// </summary>
        public bool IsNew;

        public EManifest_DSA1()
        {
            InitializeComponent();
        }

        private void EManifest_DSA1_Load(object sender, EventArgs e)
        {
            Size = new Size(Hlp.FormWidth2, Hlp.FormHeight2);
            this.Text = string.Format("DSA Manifest file import - SupplyChainID: {0}", SupplyChainID);

            lblSupplyChainID.Text = SupplyChainID;
            // The parameter is found by environment and supply chain id, and its item values fill
            // the labels.
            Parameter d = Hlp.Mailmark.SupplyChainIDList.GetParameter(UseEnvironment, SupplyChainID);
            lblMailOriginator.Text = d.GetItemValue("MailOriginatorName");
            lblMailProducer.Text = d.GetItemValue("MailingAgentName");
            lblCarrier.Text = d.GetItemValue("CarrierName");
            lblBillPayer.Text = d.GetItemValue("PayerName");
            lblSapAccountNo.Text = d.GetItemValue("SAPAccountNo");
            lblEndDate.Text = d.GetItemValue("EndDate");

            radioCSV.Checked = true;
            // Setting Checked raises CheckedChanged only when the value changes, so the handler is
            // also called directly to make the dialog filter match CSV from the start.
            radioFileType_CheckedChanged(null, null);
        }

        /// <summary>
        /// Shows the previous form again at this form's position, as the other wizard steps do.
        /// </summary>
        private void EManifest_DSA1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form frm = Hlp.GetOpenForm(PreviousFormName);
            if (frm != null)
            {
                frm.Show();
                frm.Location = this.Location;
            }
        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void radioFileType_CheckedChanged(object sender, EventArgs e)
        {
            if (radioXML.Checked)
            {
                // DefaultExt is added when the user types a file name without an extension.
                openFileDialog1.DefaultExt = "xml";
                openFileDialog1.Filter = "XML manifest files|*.xml|All files|*.*";
            }
            else
            {
                openFileDialog1.DefaultExt = "csv";
                openFileDialog1.Filter = "CSV item data files|*.csv|All files|*.*";
            }
        }

        private void cmdOpenFileDialog_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The text box holds the path that cmdNext_Click reads, and the user can also edit
                // it there.
                txtFileName.Text = openFileDialog1.FileName;
            }
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // A new job id is taken here; EManifest_DSA2 stores JobID + 1 back when it moves on.
            // A missing counter reads as 0 and starts at 1, so 42 gives "0000042".
            long nextJobID = Hlp.Jobs.GetItemValueLong("AAA", "NextValues", "NextJobID");
            if (nextJobID == 0) { nextJobID = 1; }
            JobID = nextJobID.ToString().PadLeft(7, '0');

            string importFileType = radioXML.Checked ? "XML" : "CSV";

            Parameters jobs = new Parameters();
            // For id 0000042 the job file path becomes ResultFilesFolder\0000042\job.xml.
            jobs.FileName = string.Format("{0}\\{1}\\job.xml", Hlp.ResultFilesFolder, JobID);
            Parameter jobMailmark = jobs.GetParameter("Mailmark", JobID);
            jobMailmark.SetItemValue("supply_chain_id", SupplyChainID);
            jobMailmark.SetItemValue("import_file_type", importFileType);
            jobMailmark.SetItemValue("data_file_name", txtFileName.Text);

            // statusBarUpdate pumps messages through DoEvents while RunImport blocks the UI
            // thread, so Next is disabled to keep a second click from starting another import.
            cmdNext.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            Hlp.ProgressMessage = "Importing manifest file";
            Hlp.ProgressPercent = 0;
            statusBarUpdate();

            ProcessManifestImport import = new ProcessManifestImport();
            import.Job = jobMailmark;
            import.FileName = txtFileName.Text;
            import.SupplyChainID = SupplyChainID;
            import.ImportFileType = importFileType;
            import.TestMode = Hlp.TestMode_Mailmark;
            Response r = import.RunImport();

            // Progress is cleared before the result is checked, so the status bar hides on both
            // the success and the failure path.
            Hlp.ProgressMessage = "";
            statusBarUpdate();
            Cursor.Current = Cursors.Default;
            cmdNext.Enabled = true;

            if (!r.Success)
            {
                // The form stays open, so the user can change the file and press Next again, which
                // computes the job id anew.
                MessageBox.Show(r.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            MailmarkRecords records = import.Process.MailmarkRecords;
            // Non-regulated products are looked up first, as MailmarkProcessing does.
            Item productItem = Hlp.Mailmark.ProductsNonRegulated.GetItemFromId(records.Product);
            if (productItem == null)
            {
                productItem = Hlp.Mailmark.ProductsNetworkAccess.GetItemFromId(records.Product);
            }
            // EManifest_DSA2 needs the product item whenever it gets records.
            if (productItem == null)
            {
                MessageBox.Show("Error: Product not supported (" + records.Product + ")", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The properties are set before Show so DSA2 has them when it loads. This form is
                // hidden, not closed, so its FormClosed handler does not run, and DSA2 can find it
                // again by Name.
                EManifest_DSA2 f = new EManifest_DSA2();
                f.MailmarkRecords = records;
                f.ProductItem = productItem;
                f.Jobs = jobs;
                f.JobMailmark = jobMailmark;
                f.JobID = JobID;
                f.SupplyChainID = SupplyChainID;
                f.UseEnvironment = UseEnvironment;
                f.PreviousFormName = this.Name;
                f.IsNew = IsNew;
                f.Show();
                f.Icon = this.Icon;
                f.Location = this.Location;
                this.Hide();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Error: " + ex.Message, "IxleLix Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void statusBarUpdate()
        {
            // The label shows only while a message is set, and the bar only when the percent is
            // above 0, so the 0 set before an import shows just the message. DoEvents repaints the
            // status bar during blocking work.
            toolStripStatusLabel1.Text = Hlp.ProgressMessage;
            toolStripProgressBar1.Value = Hlp.ProgressPercent;
            toolStripStatusLabel1.Visible = Hlp.ProgressMessage != "";
            toolStripProgressBar1.Visible = Hlp.ProgressPercent > 0;
            Hlp.DoEvents();
        }
    }
}
