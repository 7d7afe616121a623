/*
 * Lists the Mailmark jobs that are not yet linked to a supply chain, next to the details of the
 * supply chain named by SupplyChainID, and links the job the user picks to that supply chain. The
 * caller sets SupplyChainID and UseEnvironment before showing the form, because Load uses them to
 * look up the credentials shown in the header labels. Picking a job writes SupplyChainID onto both
 * its Mailsort and Mailmark entries in Hlp.Jobs. It also records the job as the last one selected,
 * saves Hlp.Jobs and closes the form. However the form closes, the Mailmark_Manifest form is shown
 * again.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace IxleLix
{
    public partial class Mailmark_Job_Select : Form
    {

        /// <summary>
        /// Stays true until Load has filled and preselected the list, so selection events raised by
        /// that work can be told apart from the user's clicks.
        /// </summary>
        bool loading = true;

        /// <summary>
        /// Used both as the lookup key for the header details and as the value written to the
        /// chosen job, so it must be set before Load runs.
        /// </summary>
        public String SupplyChainID = "";
        public String UseEnvironment = "";

        public Mailmark_Job_Select()
        {
            InitializeComponent();
        }

        private void Mailmark_Job_Select_Load(object sender, EventArgs e)
        {
           
            // Check if existing IxleLix Instance, else open new instance - added to handle when folders have been moved
            if (Hlp.Mailsort == null)
            {
                // SystemData is created together with the Mailsort instance because
                // Populate_lstSelect looks up each job's service name through
                // Hlp.Mailsort.GetService.
                Hlp.Mailsort = new Mailsort();
                Hlp.Mailsort.SystemData = new SystemData();
            }

            lblSupplyChainID.Text = SupplyChainID; 
           
            Parameter creds = Hlp.Mailmark.SupplyChainIDList.GetParameter(UseEnvironment,SupplyChainID);
            lblMailOriginator.Text = creds.GetItemValue("MailOriginatorName").ToString(); 
            lblMailProducer.Text = creds.GetItemValue("MailingAgentName").ToString(); 
            lblCarrier.Text = creds.GetItemValue("CarrierName").ToString(); 
            lblBillPayer.Text = creds.GetItemValue("PayerName").ToString(); 
            lblSapAccountNo.Text = creds.GetItemValue("SAPAccountNo").ToString(); 
            lblEndDate.Text = creds.GetItemValue("EndDate").ToString(); 
            
            // Read before the list is refilled so that, once it is filled, the job chosen on an
            // earlier visit can be selected again.
            String LastJobID = Hlp.Jobs.GetItemValue("AAA", "LastValues", "LastSelectJobID");

            Populate_lstSelect();

            Hlp.SetListViewValue(lstSelect, LastJobID, (LastJobID == "" ? true : false));

            loading = false;
        }

        private void Mailmark_Job_Select_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after Select Job, Back or the window's close box alike, so the manifest form
            // comes back whichever way this form is left.
            Hlp.UnhideForm("Mailmark_Manifest");
        }

        private void cmdSelectJob_Click(object sender, EventArgs e)
        {
            // The list allows a single selection only, so item 0 is the chosen job; with nothing
            // selected the click does nothing and the form stays open.
            if (lstSelect.SelectedItems.Count > 0)
            {
                // Set field in Jobs with Selected JobID so no need to select JobId again from next form
                // list will be in Mailsort_xx or Mailmark_xx
                String UseJobID = lstSelect.SelectedItems[0].Text;
                
                // May be that Mailsort area on job also keys the ID so for time being we will set both areas
                Hlp.Jobs.SetItemValue("Mailsort", UseJobID, "supply_chain_id", SupplyChainID);
                Hlp.Jobs.SetItemValue("Mailmark", UseJobID, "supply_chain_id", SupplyChainID);
                
                // Stored under "AAA"/"LastValues" so that Load can preselect this job the next
                // time the form opens.
                Hlp.Jobs.SetItemValue("AAA", "LastValues", "LastSelectJobID", UseJobID);
                Hlp.Jobs.Save(true);

                // Go back to Job start form
                Close();
            }

        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void Populate_lstSelect()
        {
            // Populate lstSelect from Jobs
            lstSelect.Items.Clear();

            // Find all Jobs in Mailmark area in Hlp.Jobs
            foreach (Parameter pm in Hlp.Jobs.Where(x => x.Group == "Mailmark").OrderByDescending(x => x.Name))
            {
                // we want only jobs without a supply_chain_id but need to allow for key not being there on old jobs
                if (pm.Status != ItemStatusCode.Deleted && pm.GetItemValue("supply_chain_id", "0") == "0")
                {
                    Int64 serviceID = Convert.ToInt64(pm.GetItemValue("service_id"));
                    MailsortService m_Service = Hlp.Mailsort.GetService(serviceID);

                    ListViewItem newItem = new ListViewItem();
                    newItem.Text = pm.Name;
                    newItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = m_Service.ServiceNameShort });
                    newItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = pm.GetItemValue("job_reference") });
                    // Only the first 16 characters of date_completed are shown, so a stored value
                    // must have at least 16 characters.
                    newItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = pm.GetItemValue("date_completed").Substring(0, 16) });
                    newItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = pm.GetItemValue("eligible_total_items") });

                    lstSelect.Items.Add(newItem);
                }
            }
        }

        private void lstSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading) return;
        }

        private void lstSelect_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking a row reuses the Select Job handler; passing null is harmless
            // because that handler reads neither argument.
            if (cmdSelectJob.Enabled)
            {
                this.cmdSelectJob_Click(null, null);
            }
        }

        private void cmdNewJob_Click(object sender, EventArgs e)
        {
            Mailsort_Profile m_Profile = new Mailsort_Profile();
            Hide();
            m_Profile.Show();
        }

        private void cmdOpenFolder_Click(object sender, EventArgs e)
        {
            if (lstSelect.SelectedItems.Count == 0) return;
            String id = lstSelect.SelectedItems[0].Text;
            Hlp.OpenFolder(Hlp.Jobs.GetItemValue("Mailsort", id, "result_files_folder"));
        }

        private void cmdDeleteJob_Click(object sender, EventArgs e)
        {
            
            String id = lstSelect.SelectedItems.Count > 0 ? lstSelect.SelectedItems[0].Text : "";
            
            if (id != "")
            {
                Parameter pJob = Hlp.Jobs.GetParameter("Mailsort", id);

                string delmsg = String.Format("Delete Mailsort Job {0} and all associated result files?", id);
                if (pJob.GetItemValue("barcode_option") == "Mailmark")
                {
                    delmsg = String.Format("Delete Mailsort Job {0} and all associated result files?", id);
                }
                
                if (MessageBox.Show(delmsg, "Delete Job", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    Hlp.Jobs.Delete("Mailsort", id);
                    Hlp.Jobs.Delete("Mailmark", id);
                    Hlp.Jobs.Save(true);
                    Hlp.DeleteFolder(pJob.GetItemValue("result_files_folder"));

                    
                    String lastId = Hlp.Jobs.GetItemValue("AAA", "LastValues", "LastSelectJobID");
                    Populate_lstSelect();
                    
                    if (lastId == id)
                        lastId = "";

                    Hlp.SetListViewValue(lstSelect, lastId, (lastId == "" ? true : false));
                }
            }
        }
        
    }
}
