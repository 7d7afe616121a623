/*
 * Shows the eManifests stored for one supply chain and the Mailmark jobs attached to the selected
 * one, and lets the user create, review, confirm and delete manifests and add, upload or remove
 * jobs. The caller sets SupplyChainID, UseEnvironment, PreviousFormName and optionally ManifestID
 * before showing the form. Manifests are read from and saved to Hlp.Mailmark.Manifests and jobs to
 * Hlp.Jobs, and remote actions go through Hlp.Mailmark calls that return a Response. ManifestID,
 * JobID and manifestStatusDesc are shared by every handler: Populate_lstManifests rebuilds the
 * list and then runs the manifest selection handler, which reloads the jobs and sets which buttons
 * are enabled.
 */
using System;
using System.Linq;
using System.Windows.Forms;



namespace IxleLix
{
  public partial class EManifest_Manifest : Form
  {
    /// <summary>
    /// True only while EManifest_Manifest_Load runs; Populate_lstJobs checks it to call the job
    /// selection handler directly during start-up.
    /// </summary>
    private bool loading = false;

    /// <summary>
    /// Name of the form to show again when this one closes; it is looked up with Hlp.GetOpenForm,
    /// and nothing happens if no open form has that name.
    /// </summary>
    public string PreviousFormName = "";
    /// <summary>
    /// Group key of this supply chain's manifests in Hlp.Mailmark.Manifests. It is also passed to
    /// the Mailmark calls through Convert.ToInt64, so a non-numeric value makes those calls throw.
    /// </summary>
    public string SupplyChainID = "";
    /// <summary>
    /// Used together with SupplyChainID to look up the supply chain details, and passed on to the
    /// upload form.
    /// </summary>
    public string UseEnvironment = "";

    public bool allocatejob = false;

    private bool openjob = false;
    /// <summary>
    /// Job that the job buttons act on. enableJobControls sets it from the selected row and clears
    /// it when no row is selected; cmdJobNew_Click also uses it to carry a chosen job into
    /// cmdCreateManifest_Click.
    /// </summary>
    public string JobID = "";
    /// <summary>
    /// Manifest whose jobs are listed; 0 means none. A caller can set -1 so that Load starts with 0
    /// instead of restoring the last manifest used.
    /// </summary>
    public long ManifestID = 0;

    /// <summary>
    /// Rebuilt by Populate_lstJobs with the name, batch id and item count of each job that is
    /// listed.
    /// </summary>
    private Items jobItems = new Items();
    private System.ComponentModel.IContainer components = null;
    private Label label1;
    private GroupBox groupBox1;
    private Label lblSupplyChainID;
    private Button cmdCreateManifest;
    private GroupBox cmsSupplychainIDRefresh;
    private Label lblMailProducer;
    private Label lblCarrier;
    private Label lblBillPayer;
    private Label lblMailOriginator;
    private Label label6;
    private Label label5;
    private Label label4;
    private Label label2;
    private Label lblEndDate;
    private Label label9;
    private Label lblSapAccountNo;
    private Label label8;
    private Button cmdCancel;
    private Button cmdOK;
    private GroupBox groupBox2;
    private ListView lstJobs;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;
    private Button cmdJobNew;
    private Button cmdJobOpen;
    private ListView lstManifests;
    private ColumnHeader columnHeader5;
    private ColumnHeader columnHeader6;
    private ColumnHeader columnHeader7;
    private ColumnHeader columnHeader8;
    private Button cmdReviewManifest;
    private ColumnHeader columnHeader9;
    private Button cmdConfirmManifest;
    /// <summary>
    /// Stored status text of the current manifest, reset on every manifest selection change; only
    /// the value "Open" enables review, confirm and the job buttons.
    /// </summary>
    private string manifestStatusDesc = "";
    private ColumnHeader columnHeader10;
    private Button cmdDeleteManifest;
    private Button cmdJobDelete;
    private RadioButton radioViewConfirmed;
    private RadioButton radioViewOpen;
    private RadioButton radioViewAll;
    private ColumnHeader columnHeader11;

    public EManifest_Manifest()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Fills the supply chain labels, restores or resets ManifestID, builds the manifest list with
    /// overdue reviews switched on, and selects a manifest before setting the buttons.
    /// </summary>
    private void EManifest_Manifest_Load(object sender, EventArgs e)
    {
     this.Size = new System.Drawing.Size(Hlp.FormWidth2, Hlp.FormHeight2);
      this.loading = true;
      // With -1 the form starts with no manifest. Otherwise the value last written by
      // lstManifests_SelectedIndexChanged is restored; if Hlp.Jobs is null, the caller's value is
      // kept.
      if (this.ManifestID == -1)
        this.ManifestID = 0;
      else if (Hlp.Jobs != null)
        this.ManifestID = Hlp.Jobs.GetItemValueLong("AAA", "LastValues", "manifest_id");

      this.lblSupplyChainID.Text = this.SupplyChainID;
      // One parameter entry per environment and supply chain holds the names shown in the labels
      // below.
      Parameter p = Hlp.Mailmark.SupplyChainIDList.GetParameter(this.UseEnvironment, this.SupplyChainID);
      this.lblMailOriginator.Text = p.GetItemValue("MailOriginatorName");
      this.lblMailProducer.Text = p.GetItemValue("MailingAgentName");
      this.lblCarrier.Text = p.GetItemValue("CarrierName");
      this.lblBillPayer.Text = p.GetItemValue("PayerName");
      this.lblSapAccountNo.Text = p.GetItemValue("SAPAccountNo");
      this.lblEndDate.Text = p.GetItemValue("EndDate");


      // Only this call passes true, so the remote reviews of overdue manifests happen once, at
      // load, and not on every later refresh.
      this.Populate_lstManifests(true);

      // A restored id is selected if it is among the listed rows. With no id, the first row is
      // chosen, which is the highest manifest name because the list is sorted in descending order.
      if (this.ManifestID > 0)
        Hlp.SetListViewValue(this.lstManifests, this.ManifestID.ToString(),false);
      else if (lstManifests.Items.Count > 0)
        lstManifests.Items[0].Selected = true;

      this.enableManifestControls();
      this.enableJobControls();

      this.loading = false;


    }

    private void EManifest_Manifest_Activated(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Saves the current ManifestID under "Main"/"LastManifestID" in the manifest store and then
    /// shows the previous form at this form's position. cmdOK_Click reaches this through Close.
    /// </summary>
    private void EManifest_Manifest_FormClosed(object sender, FormClosedEventArgs e)
    {
      Hlp.Mailmark.Manifests.SetValue("Main", "LastManifestID", this.ManifestID.ToString());
      Hlp.Mailmark.Manifests.Save(true);

      Form f = Hlp.GetOpenForm(PreviousFormName);
      if (f != null)
      {
        f.Show();
        f.Location = this.Location;
      }
    }

    private void cmdClose_Click(object sender, EventArgs e)
    {
      Form f = Hlp.GetOpenForm(PreviousFormName);
      if (f != null)
      {
        f.Show();
        f.Location = this.Location;
      }
    }


    /// <summary>
    /// Rebuilds lstManifests from the manifests of this supply chain, filtered by the selected view
    /// radio button. When review is true, overdue manifests are also reviewed remotely. Names are
    /// compared as strings, so "99" sorts above "100".
    /// </summary>
    public void Populate_lstManifests(bool review)
    {
      this.lstManifests.Items.Clear();
      ListViewItem li = new ListViewItem();
      var data = from x in Hlp.Mailmark.Manifests where (x.Group == this.SupplyChainID) orderby x.Name descending select x;

      foreach (Parameter p in data)
      {
        // Deleted manifests stay in the store, marked Deleted, and are skipped here.
        if (p.Status == ItemStatusCode.Deleted)
          continue;

        // A manifest that throws while its row is built, for example one with a non-numeric name
        // reaching Convert.ToInt64, is left out of the list without any message.
        try
        {
          string manifest_id = p.Name;
          string handover_date = p.GetItemValue("handover_date", "");
          string submission_date = p.GetItemValue("submission_date", "");
          string submission_deadline = p.GetItemValue("submission_deadline", "");
          string status = p.GetItemValue("manifest_status_desc", "");
          string job_count = p.GetItemValue("job_count", "0");
          bool display = false;

          // The filter uses the stored status: the Open view shows only "Open", the Confirmed view
          // only "Confirmed", and any other status text appears only under View all.
          if (this.radioViewOpen.Checked && status == "Open")
            display = true;
          else if (this.radioViewConfirmed.Checked && status == "Confirmed")
            display = true;
          else if (this.radioViewAll.Checked)
            display = true;

          if (display)
          {
            // A manifest that is not confirmed and whose deadline Hlp.IsPast reports as passed is
            // reviewed again when review is true. The status returned, or "Status not available"
            // if the review fails, replaces the stored text in the row.
            if (status != "Confirmed")
            {
              if (Hlp.IsPast(submission_deadline))
              {
                if (review)
                  status = reviewManifest(Convert.ToInt64(manifest_id));
              }
            }

            li = new ListViewItem();
            li.Text = manifest_id;
            li.SubItems.Add(new ListViewItem.ListViewSubItem { Text = handover_date });
            li.SubItems.Add(new ListViewItem.ListViewSubItem { Text = submission_date });
            li.SubItems.Add(new ListViewItem.ListViewSubItem { Text = submission_deadline });
            li.SubItems.Add(new ListViewItem.ListViewSubItem { Text = status });
            li.SubItems.Add(new ListViewItem.ListViewSubItem { Text = job_count });
            this.lstManifests.Items.Add(li);
          }
        }
        catch { }
      }

      // With nothing listed, ManifestID is reset so that the job list and buttons treat the form
      // as having no manifest.
      if (lstManifests.Items.Count == 0)
        this.ManifestID = 0;

      // The rebuilt rows are not selected, so this call keeps the previous ManifestID and reloads
      // its jobs, but the manifest buttons stay disabled. Callers follow up with
      // Hlp.SetListViewValue to select the row again.
      lstManifests_SelectedIndexChanged(null, null);

    }

    /// <summary>
    /// Takes ManifestID from the selected row, but keeps the old value when no row is selected or
    /// the text is not numeric. It then reads that manifest's stored status, records the id for the
    /// next Load, and refreshes the jobs and buttons.
    /// </summary>
    private void lstManifests_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.manifestStatusDesc = "";

      if (this.lstManifests.SelectedItems.Count > 0)
      {
        string manifest_id = this.lstManifests.SelectedItems[0].Text;
        if (Hlp.IsNumeric(manifest_id))
          this.ManifestID = Convert.ToInt64(manifest_id);
      }

      if (this.ManifestID > 0)
      {
        this.manifestStatusDesc = Hlp.Mailmark.Manifests.GetItemValue(this.SupplyChainID, this.ManifestID.ToString(), "manifest_status_desc", "");

        Hlp.Jobs.SetItemValue("AAA", "LastValues", "manifest_id", this.ManifestID.ToString());
      }

      this.Populate_lstJobs();

      this.enableManifestControls();
      this.enableJobControls();
    }

    /// <summary>
    /// Asks for a handover date, rejects one that already has a manifest, creates the manifest
    /// remotely and reviews it. If the review succeeds, it either attaches a pending job or selects
    /// the new manifest in the list.
    /// </summary>
    private void cmdCreateManifest_Click(object sender, EventArgs e)
    {
      Dialog_NewManifest d = new Dialog_NewManifest();
      d.SupplyChainID = this.SupplyChainID;
      // Centres the dialog on this form with integer division; for example, widths of 724 and 300
      // give X = Location.X + 212.
      d.X = this.Location.X + Convert.ToInt32((this.Width - d.Width) / 2);
      d.Y = this.Location.Y + Convert.ToInt32((this.Height - d.Height) / 2);

      if (d.ShowDialog() == DialogResult.OK)
      {
        // An empty DialogMessage after OK means no date was given, and the handler does nothing.
        if (Hlp.DialogMessage != "")
        {
          try
          {
            // The stored handover date text is compared exactly with the dialog text, so a
            // duplicate is found only when both strings have the same characters.
            foreach (Parameter p in from x in Hlp.Mailmark.Manifests where (x.Group == this.SupplyChainID) select x)
            {
              if (p.Status == ItemStatusCode.Deleted)
                continue;
              if (p.GetItemValue("handover_date") == Hlp.DialogMessage)
              {
                MessageBox.Show("Error: Unable to create a new Manifest as one already exists for this handover date", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
              }
            }

            // Text that does not match dd/MM/yyyy throws here, before any remote call, and the
            // catch below reports it.
            DateTime hover_date = DateTime.ParseExact(Hlp.DialogMessage, "dd/MM/yyyy", null);
            Response r = Hlp.Mailmark.CreateManifest(Convert.ToInt64(this.SupplyChainID), hover_date);
            if (r.Success)
            {
              // The id of the new manifest returned by CreateManifest becomes the current
              // manifest.
              this.ManifestID = r.ReturnedID;

              Response r1 = Hlp.Mailmark.ReviewManifest(Convert.ToInt64(this.SupplyChainID), this.ManifestID);
              if (r1.Success)
              {
                Hlp.Mailmark.Manifests.GetItemValue(this.SupplyChainID.ToString(), this.ManifestID.ToString(), "manifest_status_desc", "Status not available");
                // A job without a manifest in JobID was chosen before any manifest existed (see
                // cmdJobNew_Click); that job is attached to the new manifest straight away. JobID
                // may also be the job selected on another manifest, which stays where it is.
                if (this.JobID != "" && Hlp.Jobs.GetItemValueLong("Mailmark", this.JobID, "manifest_id") == 0)
                {
                  this.allocateJobToManifest(this.JobID, this.ManifestID);
                }
                else
                {
                  // allocateJobToManifest rebuilds the list and selects the manifest itself, so
                  // this branch does the same when no job is attached.
                  Populate_lstManifests(false);
                  Hlp.SetListViewValue(this.lstManifests, this.ManifestID.ToString(), false);
                  this.lstManifests.Focus();
                }
              }
              else
                Populate_lstManifests(false);
            }
            else
            {
              MessageBox.Show("Error: " + r.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
              MessageBox.Show("Please make sure to use the date format DD/MM/YYYY", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
          catch (Exception ex)
          {
            // This particular HResult is reported as a date format error; any other exception
            // shows its own message followed by the date format hint.
            if (ex.HResult == -2146233033)
            {
              MessageBox.Show("Error: Invalid date format. Please use DD/MM/YYYY", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
              MessageBox.Show("Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
              MessageBox.Show("Please make sure to use the date format DD/MM/YYYY", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
        }
      }
    }
    /// <summary>
    /// Reviews the current manifest remotely and then checks every batch in
    /// Hlp.Mailmark.ManifestSummaryBatches whose Tag is neither "Submitted" nor "Cancelled". It
    /// warns about such a batch and can show the summary or try to cancel the batch.
    /// </summary>
    private void cmdReviewManifest_Click(object sender, EventArgs e)
    {
      if (this.ManifestID > 0)
      {
        Response r = Hlp.Mailmark.ReviewManifest(Convert.ToInt64(this.SupplyChainID), this.ManifestID);
        if (r.Success)
        {
          int batch_count = 0;
          // The status is read before Populate_lstManifests clears the selection; the row is
          // selected again further down.
          string status = Hlp.Mailmark.Manifests.GetItemValue(this.SupplyChainID.ToString(), this.ManifestID.ToString(), "manifest_status_desc", "Status not available");

          Populate_lstManifests(false);


          if (Hlp.Mailmark.ManifestSummaryBatches != null)
          {
            if (Hlp.Mailmark.ManifestSummaryBatches.Count > 0)
            {
              foreach (Item item in Hlp.Mailmark.ManifestSummaryBatches)
              {
                if (item.Tag != "Submitted" && item.Tag != "Cancelled")
                {
                  // Whatever the user answers, the handler returns after the first batch that is
                  // not submitted or cancelled. One click therefore deals with at most one such
                  // batch, and the status message below is shown only when no such batch is found.
                  MessageBox.Show(string.Format("Batch no. {0} has not been fully submitted or cancelled.\r\n\r\nYou must submit the batch or cancel it before you can confirm the manifest", item.Value), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                  if (MessageBox.Show("Show full Manifest details?", "Review Manifest", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    MessageBox.Show(Hlp.Mailmark.ManifestSummary, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

                  if (MessageBox.Show("Do you want to attempt to cancel this batch?", "Cancel batch", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                  {
                    if (cancelBatch(Convert.ToInt64(item.Value)))
                    {
                      cancelBatch(Convert.ToInt64(item.Value));
                      return;
                    }
                    else
                      batch_count++;
                  }
                  else
                    batch_count++;

                  return;
                }
              }
            }
          }

          if (batch_count == 0)
          {
            MessageBox.Show("Manifest status: " + status, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

            Hlp.SetListViewValue(this.lstManifests, this.ManifestID.ToString(),false);
            this.lstManifests.Focus();


          }
        }
        else
        {
          // When the review fails, the response message is shown in place of a status, and the
          // manifest row is selected again.
          Populate_lstManifests(false);

          MessageBox.Show("Manifest status: " + r.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
          Hlp.SetListViewValue(this.lstManifests, this.ManifestID.ToString(),false);
          this.lstManifests.Focus();


        }
      }
    }
    /// <summary>
    /// Returns the stored status after a successful remote review. It returns "Status not
    /// available" for an id of zero or less, for a failed review, or when the call throws.
    /// </summary>
    private string reviewManifest(long manifestID)
    {
      string status = "Status not available";

      if (manifestID > 0)
      {
        try
        {
          Response r = Hlp.Mailmark.ReviewManifest(Convert.ToInt64(this.SupplyChainID), manifestID);
          if (r.Success)
          {
            status = Hlp.Mailmark.Manifests.GetItemValue(this.SupplyChainID.ToString(), manifestID.ToString(), "manifest_status_desc", "Status not available");
          }
        }
        catch (Exception)
        {
        }
      }
      return status;
    }

    /// <summary>
    /// Asks the user to confirm, warns when the stored job_count is zero, confirms the manifest
    /// remotely, then reviews it and refreshes the list. A manifest that ends up "Confirmed"
    /// switches the view to confirmed manifests.
    /// </summary>
    private void cmdConfirmManifest_Click(object sender, EventArgs e)
    {
      if (this.ManifestID > 0)
      {
        if (MessageBox.Show("Confirm manifest?", "Manifest", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          Parameter p = Hlp.Mailmark.Manifests.GetParameter(this.SupplyChainID.ToString(), this.ManifestID.ToString());
          // job_count is kept locally by allocateJobToManifest and cmdJobDelete_Click and is not
          // read from the remote service.
          long jobCount = p.GetItemValueLong("job_count");
          bool ok = false;
          if (jobCount > 0)
            ok = true;
          else if (MessageBox.Show("The manifest doesn't contain any jobs. Confirm anyway?", "Manifest", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            ok = true;

          if (ok)
          {
            Response r = Hlp.Mailmark.ConfirmManifest(this.ManifestID);
            if (r.Success)
            {
              Response r1 = Hlp.Mailmark.ReviewManifest(Convert.ToInt64(this.SupplyChainID), this.ManifestID);
              if (r1.Success)
              {

                string status = Hlp.Mailmark.Manifests.GetItemValue(this.SupplyChainID.ToString(), this.ManifestID.ToString(), "manifest_status_desc", "Status not available");
                Populate_lstManifests(false);

                Hlp.SetListViewValue(this.lstManifests, this.ManifestID.ToString(), false);
                if (status == "Confirmed")
                {
                  MessageBox.Show("Manifest confirmed successfully", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                  Populate_lstManifests(false);
                  // Confirm is only enabled for an Open manifest, which the Confirmed view never
                  // lists, so this radio button changes state here. Its CheckedChanged handler
                  // then runs viewChanged, which selects ManifestID again.
                  radioViewConfirmed.Checked = true;
                }


              }
              else
                MessageBox.Show("Error: " + r1.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else if (r.ReturnedID == 12)
            {
              // A failed confirm whose ReturnedID is 12 is treated as already confirmed: the
              // stored status code and text are set locally and saved, without a remote review.
              p.SetItemValue("manifest_status_code", "1");
              p.SetItemValue("manifest_status_desc", "Confirmed");
              Hlp.Mailmark.Manifests.Save(true);

              MessageBox.Show("Manifest was already confirmed", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
              this.radioViewConfirmed.Checked = true;
              Hlp.SetListViewValue(this.lstManifests, this.ManifestID.ToString(), false);
              this.lstManifests.Focus();
            }
            else
              MessageBox.Show("Error: " + r.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
          }
        }
      }
      this.lstManifests.Focus();

    }

    /// <summary>
    /// Lists every Mailmark job whose stored manifest_id text equals ManifestID, so ManifestID 0 or
    /// an empty SupplyChainID gives an empty list. It then selects the first row when JobID is
    /// empty, or else the row whose text matches JobID. If no row matches, nothing is selected.
    /// </summary>
    public void Populate_lstJobs()
    {
      this.lstJobs.Items.Clear();
      jobItems = new Items();
      if (this.SupplyChainID == "")
        return;

      var data = from x in Hlp.Jobs where (x.Group == "Mailmark") orderby x.Name descending select x;
      foreach (Parameter p in data)
      {
        if (p.Status == ItemStatusCode.Deleted)
          continue;

        string manifest_id = p.GetItemValue("manifest_id", "0");
        if (this.ManifestID > 0 && manifest_id == this.ManifestID.ToString())
        {
          ListViewItem li = new ListViewItem();
          string status = Hlp.GetMMKJobStatusDesc(p.GetItemValueLong("mmk_job_status_code"));

          li.Text = p.Name;
          li.SubItems.Add(new ListViewItem.ListViewSubItem { Text = p.GetItemValue("batch_id", "0") });
          li.SubItems.Add(new ListViewItem.ListViewSubItem { Text = p.GetItemValue("item_count", "0") });
          li.SubItems.Add(new ListViewItem.ListViewSubItem { Text = p.GetItemValue("job_reference", "") });
          li.SubItems.Add(new ListViewItem.ListViewSubItem { Text = status });
          this.lstJobs.Items.Add(li);
          this.jobItems.AddItem(p.Name, p.GetItemValue("batch_id", "0"), p.GetItemValue("item_count", "0"));
        }
      }
      if (this.lstJobs.Items.Count > 0)
      {
        if (this.JobID == "")
          this.lstJobs.Items[0].Selected = true;
        else
        {
          foreach (ListViewItem eachItem in this.lstJobs.Items)
          {
            if (eachItem.Text == this.JobID)
              eachItem.Selected = true;
          }
        }
      }

      // During Load the job selection handler is called directly so that JobID and the job buttons
      // match the selection.
      if (this.loading) this.lstJobs_SelectedIndexChanged(null, null);
    }

    private void lstJobs_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.enableJobControls();
    }
    /// <summary>
    /// Create is enabled except in the Confirmed view. For a selected manifest, Review and Confirm
    /// are enabled only when its status is "Open"; any other status, including an empty one,
    /// enables only Delete.
    /// </summary>
    private void enableManifestControls()
    {
      this.cmdCreateManifest.Enabled = true;
      this.cmdConfirmManifest.Enabled = false;
      this.cmdDeleteManifest.Enabled = false;
      this.cmdReviewManifest.Enabled = false;

      if (this.radioViewConfirmed.Checked)
        cmdCreateManifest.Enabled = false;

      if (this.ManifestID > 0)
      {
        if (this.lstManifests.SelectedItems.Count > 0)
        {
          if (this.manifestStatusDesc == "Open")
          {
            this.cmdReviewManifest.Enabled = true;
            this.cmdConfirmManifest.Enabled = true;
          }
          else
          {
            this.cmdDeleteManifest.Enabled = true;
          }
        }
      }
    }

    /// <summary>
    /// Keeps JobID in step with the selected job row. Remove and Upload are enabled only while the
    /// current manifest is "Open"; the Upload button's caption changes when the job's status code
    /// is 36.
    /// </summary>
    private void enableJobControls()
    {
      this.cmdJobOpen.Enabled = false;
      this.cmdJobDelete.Enabled = false;

      if (this.lstJobs.SelectedItems.Count > 0)
      {
        JobID = this.lstJobs.SelectedItems[0].Text;
        if (this.manifestStatusDesc == "Open")
        {
          this.cmdJobDelete.Enabled = true;
          if (Hlp.Jobs.GetParameter("Mailmark", JobID).GetItemValueLong("mmk_job_status_code") == 36L)
            this.cmdJobOpen.Text = "Manage job";
          else
            this.cmdJobOpen.Text = "Upload to manifest";
          this.cmdJobOpen.Enabled = true;
        }
      }
      else
        this.JobID = "";
    }

    /// <summary>
    /// A double-click opens the job only when the button itself could be used, so cmdJobOpen_Click
    /// always has a selected row.
    /// </summary>
    private void lstJobs_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (this.cmdJobOpen.Enabled) cmdJobOpen_Click(null, null);
    }
    /// <summary>
    /// Lets the user pick a job; its id comes back in Hlp.DialogMessage. With a current manifest
    /// the job is attached at once. Without one, the user can create a manifest, and the job id is
    /// passed through JobID so that cmdCreateManifest_Click attaches it.
    /// </summary>
    private void cmdJobNew_Click(object sender, EventArgs e)
    {
      Dialog_Manifest_Job_Select d = new Dialog_Manifest_Job_Select();
      d.SupplyChainID = this.SupplyChainID;
      d.Icon = this.Icon;
      d.X = this.Location.X;
      d.Y = this.Location.Y;
      JobID = "";
      if (d.ShowDialog() == DialogResult.OK)
      {
        if (Hlp.DialogMessage != "")
        {
          if (this.ManifestID > 0)
          {
            try
            {
              this.JobID = Hlp.DialogMessage;
              this.allocateJobToManifest(Hlp.DialogMessage, this.ManifestID);
            }
            catch (Exception ex)
            {
              MessageBox.Show("Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
          else
          {
            if (MessageBox.Show("You must create a manifest before you can add a job to it\nDo you want to create a manifest now?", "Delete Manifest: " + ManifestID.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
              this.JobID = Hlp.DialogMessage;
              this.cmdCreateManifest_Click(null, null);
            }
          }
        }
      }
    }
    private void cmdJobOpen_Click(object sender, EventArgs e)
    {
      // Requires a selected row; this handler is reached only through the button or a
      // double-click, and both need one.
      this.JobID = this.lstJobs.SelectedItems[0].Text;
      if (this.JobID != "")
      {
        EManifest_Upload d = new EManifest_Upload();
        d.SupplyChainID = SupplyChainID;
        d.JobID = JobID;
        d.SupplyChainID = this.SupplyChainID;
        d.UseEnvironment = this.UseEnvironment;
        d.ManifestID = this.ManifestID;
        d.Icon = this.Icon;
        d.Icon = this.Icon;
        d.X = this.Location.X;
        d.Y = this.Location.Y;
        // Every step of the upload is saved as it runs, so the jobs list is refreshed however
        // the form was closed.
        d.ShowDialog();
        try
        {
          this.Populate_lstJobs();
        }
        catch (Exception ex)
        {
          MessageBox.Show("Error: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    /// <summary>
    /// Detaches the selected job rather than deleting it: its manifest_id is set to "0", which
    /// allows allocateJobToManifest to attach it again later. The manifest's job_count is lowered
    /// but never below zero, both stores are saved, and the list is refreshed.
    /// </summary>
    private void cmdJobDelete_Click(object sender, EventArgs e)
    {
      JobID = this.lstJobs.SelectedItems[0].Text;
      if (JobID != "")
      {
        if (MessageBox.Show("Remove job from manifest?", "Remove job", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          Parameter p = Hlp.Jobs.GetParameter("Mailmark", this.JobID);
          p.SetItemValue("manifest_id", "0");
          p.SetItemValue("mmk_job_status_code", "29");
          Hlp.Jobs.SetItemValue("AAA", "LastValues", "LastSelectJobID", this.JobID);
          Hlp.Jobs.Save(true);

          Parameter m = Hlp.Mailmark.Manifests.GetParameter(this.SupplyChainID.ToString(), this.ManifestID.ToString());
          long job_count = m.GetItemValueLong("job_count");
          if (job_count > 0)
            job_count -= 1;
          m.SetItemValue("job_count", job_count.ToString());
          Hlp.Mailmark.Manifests.Save(true);

          this.Populate_lstManifests(false);
          Hlp.SetListViewValue(this.lstManifests, this.ManifestID.ToString(),false);
          this.lstManifests.Focus();
        }
      }
    }

    /// <summary>
    /// Marks the Mailmark and Mailsort entries with the same job id as Deleted and removes their
    /// result folders. It does not save; deleteManifest saves Hlp.Jobs after all the jobs are
    /// marked.
    /// </summary>
    private void deleteJob(string jobID)
    {
      if (jobID != "")
      {
        Parameter p = Hlp.Jobs.GetParameter("Mailmark", jobID);
        Hlp.DeleteFolder(p.GetItemValue("result_files_folder"));
        p.Status = ItemStatusCode.Deleted;

        Parameter p1 = Hlp.Jobs.GetParameter("Mailsort", jobID);
        Hlp.DeleteFolder(p1.GetItemValue("result_files_folder"));
        p1.Status = ItemStatusCode.Deleted;
      }
    }

    /// <summary>
    /// Attaches a job only if its stored manifest_id is 0; a job already on a manifest is left
    /// unchanged without a message. The job is given status code "30", and the manifest's job_count
    /// goes up by one, for example from "2" to "3".
    /// </summary>
    private void allocateJobToManifest(string jobID, long manifestID)
    {
      if (jobID != "" && manifestID > 0)
      {
        Parameter p = Hlp.Jobs.GetParameter("Mailmark", jobID);
        long man_id = p.GetItemValueLong("manifest_id");
        if (man_id == 0)
        {
          // Both callers pass this.ManifestID as manifestID, so the job and the counter refer to
          // the same manifest.
          p.SetItemValue("manifest_id", this.ManifestID.ToString());
          p.SetItemValue("mmk_job_status_code", "30");
          Hlp.Jobs.Save(true);

          Parameter m = Hlp.Mailmark.Manifests.GetParameter(this.SupplyChainID.ToString(), manifestID.ToString());
          long job_count = m.GetItemValueLong("job_count");
          job_count += 1;
          m.SetItemValue("job_count", job_count.ToString());
          Hlp.Mailmark.Manifests.Save(true);

          this.Populate_lstManifests(false);
          Hlp.SetListViewValue(this.lstManifests, manifestID.ToString(),false);
          this.lstJobs.Focus();
        }
      }
    }
    /// <summary>
    /// Asks the service to cancel a batch with a positive id. A failed response is turned into an
    /// exception so that both failure paths end in the same error message.
    /// </summary>
    private bool cancelBatch(long batchID)
    {
      bool ret = false;

      if (batchID > 0)
      {
        try
        {
          Response r = Hlp.Mailmark.CancelBatch(batchID);
          if (r.Success)
          {
            MessageBox.Show(string.Format("Batch no. {0} has been cancelled", batchID.ToString()), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
          }
          else throw new Exception("Unable to cancel batch - " + r.Message);
        }
        catch (Exception ex)
        {
          MessageBox.Show(string.Format("CreateBatch error: {0}", ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
      }
      return ret;
    }
    /// <summary>
    /// After deletion ManifestID is 0, so the rebuilt job list is empty and no manifest row is
    /// selected.
    /// </summary>
    private void cmdDeleteManifest_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Delete manifest and all its jobs/batches?", "Delete Manifest: " + this.ManifestID.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
      {
        deleteManifest(this.SupplyChainID, this.ManifestID);
        this.ManifestID = 0;
        this.Populate_lstManifests(false);
        this.Populate_lstJobs();
        Hlp.SetListViewValue(this.lstManifests, "0",false);

        this.lstManifests.Focus();


      }
    }

    /// <summary>
    /// Finds every Mailmark job whose manifest_id text matches, marks each one and its Mailsort
    /// twin as Deleted, then marks the manifest itself and saves both stores. The entries stay in
    /// the stores, and the Populate methods skip them.
    /// </summary>
    private void deleteManifest(string supplyChainID, long manifestID)
    {
      if (manifestID > 0)
      {
        Parameters p = new Parameters();
        var data = from x in Hlp.Jobs where (x.Group == "Mailmark") select x;
        foreach (Parameter jp in data)
        {
          if (jp.GetItemValue("manifest_id", "0") == manifestID.ToString())
            p.Add(jp);
        }

        foreach (Parameter jp in p)
        {
          deleteJob(jp.Name);
        }

        Parameter m = Hlp.Mailmark.Manifests.GetParameter(supplyChainID, manifestID.ToString());
        m.Status = ItemStatusCode.Deleted;
        Hlp.Mailmark.Manifests.Save(true);
        Hlp.Jobs.Save(true);
      }
    }

    private void cmdManifestFile_Click(object sender, EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        EManifest_DSA1 f = new EManifest_DSA1();
        f.PreviousFormName = this.Name;
        f.JobID = this.JobID;
        f.SupplyChainID = this.SupplyChainID;
        f.UseEnvironment = this.UseEnvironment;

        f.IsNew = false;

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

    private void cmdOK_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Switching views also raises CheckedChanged on the button being unchecked, so each handler
    /// acts only for the newly checked button and viewChanged runs once per switch.
    /// </summary>
    private void radioViewOpen_CheckedChanged(object sender, EventArgs e)
    {
      if (this.radioViewOpen.Checked)
        viewChanged();
    }

    private void radioViewConfirmed_CheckedChanged(object sender, EventArgs e)
    {
      if (this.radioViewConfirmed.Checked)
        viewChanged();
    }

    private void radioViewAll_CheckedChanged(object sender, EventArgs e)
    {
      if (this.radioViewAll.Checked)
        viewChanged();
    }

    /// <summary>
    /// Rebuilds the list for the new view without remote reviews and selects ManifestID again if
    /// that manifest is still listed. If it has been filtered out, the job list is cleared but
    /// ManifestID keeps its value.
    /// </summary>
    private void viewChanged()
    {
      Populate_lstManifests(false);
      Hlp.DoEvents();
      if (this.ManifestID > 0)
      {
        Hlp.SetListViewValue(this.lstManifests, this.ManifestID.ToString(), false);
        if (this.lstManifests.SelectedItems.Count > 0)
        {
          this.Populate_lstJobs();
          lstManifests.Focus();
        }
        else
          this.lstJobs.Items.Clear();
      }
      enableManifestControls();
      enableJobControls();
    }

  }
}
