/*
 * A job picker that lists saved Mailsort jobs or Mailmark jobs from the shared job store. From
 * here the user can re-process a job, start a new one, open a job's results folder or delete a
 * job. The picker leans on the static Hlp state: it reads Hlp.Jobs and may create Hlp.Mailsort.
 * Before opening the service form, it fills Hlp.JobID, Hlp.CurrentJobs, Hlp.CurrentJob,
 * Hlp.ProfileID and Hlp.CurrentProfile. It hides itself while the next form is open, and when it
 * closes it shows the form named in PreviousFormName again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics;

using System.Collections.Generic;
using System.Linq;

namespace IxleLix
{
	public class Mailsort_Job_Select : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cmdBack;
		private System.Windows.Forms.GroupBox grp;
		private System.Windows.Forms.ListView lstSelect;
		private System.Windows.Forms.ColumnHeader columnHeader0;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Button cmdReProcessJob;
		private System.Windows.Forms.Button cmdOpenFolder;
		private System.Windows.Forms.Button cmdNewJob;
		private System.Windows.Forms.Button cmdDeleteJob;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.RadioButton radioViewMailmark;
		private System.Windows.Forms.RadioButton radioViewMailsort;

		/// <summary>
		/// Name of the form to show again when this one closes; set by whoever opens this form.
		/// </summary>
		public string PreviousFormName = "";
		bool loading = true;
		/// <summary>
		/// Either "Mailsort" or "Mailmark"; Populate_lstSelect filters on it, and a caller can set
		/// it before showing the form to choose the starting view.
		/// </summary>
		public  string ViewType = "Mailsort";

		public Mailsort_Job_Select()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Which radio button gets checked decides how the list is filled, and the remembered job
		/// is selected afterwards.
		/// </summary>
		private void Mailsort_Job_Select_Load(object sender, System.EventArgs e)
		{
			string LastJobId;

			this.Size = new Size(Hlp.FormWidth2, Hlp.FormHeight2);

			// Created on demand so that GetService in Populate_lstSelect has an instance to call.
			if (Hlp.Mailsort == null)
			{
				Hlp.Mailsort = new Mailsort();
				Hlp.Mailsort.SystemData = new SystemData();
			}

			LastJobId = Hlp.Jobs.GetItemValue("AAA", "LastValues", "LastSelectJobID", "");

			// Checking the Mailmark radio fires its CheckedChanged handler, which sets ViewType
			// and fills the list. The Mailsort radio is already checked by the designer, so
			// setting it again raises no event, and the list must be filled explicitly.
			if (ViewType == "Mailmark")
			{
				radioViewMailmark.Checked = true;
			}
			else
			{
				Populate_lstSelect();
				radioViewMailsort.Checked = true;
			}

			// Runs after population, so it counts the rows of whichever view is active.
			if (lstSelect.Items.Count < 1)
			{
				System.Windows.Forms.MessageBox.Show("There are no existing Mailsort jobs. " +
					"Please start a new job", "Mailsort Job Select", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}

			Hlp.SetListViewValue(lstSelect, LastJobId, LastJobId == "" ? true: false);

			loading = false;
		}

		private void Mailsort_Job_Select_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			System.Windows.Forms.Form frm;

			frm = Hlp.GetOpenForm(PreviousFormName);
			if (frm != null)
			{
				frm.Show();
				frm.Location = this.Location;
			}
		}

		/// <summary>
		/// Makes the selected job current and hands control to the Mailsort_Service form.
		/// </summary>
		private void cmdReProcessJob_Click(object sender, System.EventArgs e)
		{
			if (lstSelect.SelectedItems.Count < 1)
				return;

			saveDetails();

			Hlp.JobID = lstSelect.SelectedItems[0].Text;

			// Jobs with a Mailmark status code of 29 or more need a Yes to continue, and No is the
			// default button. For example, a code of 29 prompts, while 15 goes straight through.
			if (Hlp.Jobs.GetItemValueLong("Mailmark", Hlp.JobID, "mmk_job_status_code") >= 1)
			{
				if (Hlp.Jobs.GetItemValueLong("Mailmark", Hlp.JobID, "mmk_job_status_code") >= 29)
				{
					if (System.Windows.Forms.MessageBox.Show("This job has already been processed for mailmark. Are you sure you wish to process it again?", this.Text,
						System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
					return;
				}
			}

			Hlp.Jobs.SetItemValue("AAA", "LastValues", "LastSelectJobID", Hlp.JobID);

			// Each job has its own parameter file, whose path is stored in the job index under
			// jobs_file_name.
			Hlp.CurrentJobs = new Parameters();
			Hlp.CurrentJobs.FileName = Hlp.Jobs.GetItemValue("Mailsort", Hlp.JobID, "jobs_file_name");
			Hlp.CurrentJobs.Load();
			Hlp.CurrentJob = Hlp.CurrentJobs.GetParameter("Mailsort", Hlp.JobID);
			// Writes the profile ID back, so a job with none now carries "0" explicitly before its
			// profile is looked up.
			Hlp.ProfileID = Hlp.CurrentJob.GetItemValue("profile_id", "0");
			Hlp.CurrentJob.SetItemValue("profile_id", Hlp.ProfileID);

			Hlp.CurrentProfile = Hlp.Profiles.GetParameter("Mailsort", Hlp.ProfileID);

			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				Mailsort_Service frm = new Mailsort_Service();
				frm.PreviousFormName = this.Name;
				frm.Show();
				frm.Location = this.Location;
				this.Hide();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				System.Windows.Forms.MessageBox.Show("Error: " + ex.Message, "IxleLix Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
				return;
			}
		}

		private void cmdBack_Click(object sender, System.EventArgs e)
		{
            this.Close();
		}
        
		private void saveDetails()
		{
		}

		/// <summary>
		/// Fills the list with Mailsort-group jobs that are not marked deleted, ordered by job name
		/// descending as strings. Only jobs with a service_id above 0 are shown.
		/// </summary>
		public void Populate_lstSelect()
		{
			System.Windows.Forms.ListViewItem Item;
			bool Wanted = false;
			string Status = "";

			lstSelect.Items.Clear();

			foreach (Parameter Job in Hlp.Jobs.Where(x => x.Group == "Mailsort").OrderByDescending(x => x.Name))
			{
				if (Job.Status != ItemStatusCode.Deleted)
				{
					Wanted = false;
					Status = "";

					// Mailmark view shows Mailmark-barcode jobs whose Mailmark status code lies
					// between 10 and 29 inclusive, with the Mailmark status description. Mailsort
					// view shows every other barcode option, with the job's own status.
					if (ViewType == "Mailmark" && Job.GetItemValue("barcode_option") == "Mailmark")
					{
						if (Hlp.Jobs.GetItemValueLong("Mailmark", Job.Name, "mmk_job_status_code") >= 10
							&& Hlp.Jobs.GetItemValueLong("Mailmark", Job.Name, "mmk_job_status_code") <= 29)
						{
							Wanted = true;
							Status = Hlp.Jobs.GetItemValue("Mailmark", Job.Name, "mmk_job_status_description");
						}
					}
					else if (ViewType == "Mailsort" && Job.GetItemValue("barcode_option") != "Mailmark")
					{
						Wanted = true;
						Status = Job.GetItemValue("status");
					}

					if (Wanted == true)
					{
						long serviceID = Job.GetItemValueLong("service_id");

						if (serviceID > 0)
						{
							string jobService = "";
							// UKMail jobs show their stored service name with a "UKMail: " prefix;
							// other jobs show the short name of their Mailsort service.
							if (Job.GetItemValue("dsa_ukmail", "N") == "Y")
							{
								jobService = "UKMail: " + Job.GetItemValue("dsa_ukmail_service_name", "");
							}
							else
							{
								jobService = Hlp.Mailsort.GetService(serviceID).ServiceNameShort;
							}

							Item = new System.Windows.Forms.ListViewItem();
							Item.Text = Job.Name;
							Item.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(null, jobService));
							Item.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(null, Job.GetItemValue("job_reference", "")));
							// Uses date_completed, then date_updated, then 16 spaces, and keeps
							// the first 16 characters; the space default keeps Substring in range
							// when neither date exists.
							Item.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(null, Job.GetItemValue("date_completed", Job.GetItemValue("date_updated", "                ")).Substring(0, 16)));
							Item.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(null, Status));
						
							lstSelect.Items.Add(Item);
						}
					}
				}
			}
		}

		private void lstSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Double-click does the same as the Re-Process button whenever that button is enabled.
		/// </summary>
		private void lstSelect_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (cmdReProcessJob.Enabled == true)
				cmdReProcessJob_Click(null, null);
		}

		/// <summary>
		/// Opens the profile form for a new job and passes a different default service number for
		/// each view.
		/// </summary>
		private void cmdNewJob_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				Mailsort_Profile frm = new Mailsort_Profile();
				frm.PreviousFormName = this.Name;
				if (radioViewMailmark.Checked)
				{
					frm.DefaultService = 223;
				}
				else
				{
					frm.DefaultService = 243;
				}
				frm.Show();
				frm.Icon = this.Icon;
				frm.Location = this.Location;
				this.Hide();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				System.Windows.Forms.MessageBox.Show("Error: " + ex.Message, "IxleLix Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
				return;
			}
		}

		private void cmdOpenFolder_Click(object sender, System.EventArgs e)
		{
			if (lstSelect.SelectedItems.Count < 1)
				return;

			string jobID = lstSelect.SelectedItems[0].Text;

			// Opens the result files folder stored for the selected job.
			Hlp.OpenFolder(Hlp.Jobs.GetItemValue("Mailsort", jobID, "result_files_folder"));
		}

		private void cmdDeleteJob_Click(object sender, System.EventArgs e)
		{
			string jobID;
			string message;

			
			if (lstSelect.SelectedItems.Count < 1)
				return;

			jobID = lstSelect.SelectedItems[0].Text;

			if (jobID != "")
			{
				// The job is read before deletion so its result folder path is still available
				// afterwards.
				Parameter job = Hlp.Jobs.GetParameter("Mailsort", jobID);

				message = string.Format("Delete Mailsort Job {0} and all associated result files?", jobID);
				if (job.GetItemValue("barcode_option") == "Mailmark")
				{
					message = string.Format("Delete Mailmark Job {0} and all associated result files?", jobID);
				}
					if (System.Windows.Forms.MessageBox.Show(message, "Delete Job",
					System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
				{
					// Deletes both the Mailsort and the Mailmark entries for the ID and saves the
					// store before removing the folder.
					Hlp.Jobs.Delete("Mailsort", jobID);
					Hlp.Jobs.Delete("Mailmark", jobID);
					Hlp.Jobs.Save(true);
					Hlp.DeleteFolder(job.GetItemValue("result_files_folder"));
					string lastJobId = Hlp.Jobs.GetItemValue("AAA", "LastValues", "LastSelectJobID");
					
					Populate_lstSelect();
					// If the remembered job was the one just deleted, the selection falls back to
					// the empty-ID case.
					if (lastJobId == jobID)
						lastJobId = "";
					Hlp.SetListViewValue(lstSelect, lastJobId, lastJobId == "" ? true: false);

				}
			}
		}

		/// <summary>
		/// Both radio handlers fire on every switch, but only the newly checked one repopulates, so
		/// the list is filled once.
		/// </summary>
		private void radioViewMailsort_CheckedChanged(object sender, EventArgs e)
		{
			if (radioViewMailsort.Checked)
			{
				ViewType = "Mailsort";
				Populate_lstSelect();
			}
		}

		private void radioViewMailmark_CheckedChanged(object sender, EventArgs e)
		{
			if (radioViewMailmark.Checked)
			{
				ViewType = "Mailmark";
				Populate_lstSelect();
			}
		}

		/// <summary>
		/// Disposes the designer component container when it exists, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmdBack = new System.Windows.Forms.Button();
            this.grp = new System.Windows.Forms.GroupBox();
            this.radioViewMailmark = new System.Windows.Forms.RadioButton();
            this.radioViewMailsort = new System.Windows.Forms.RadioButton();
            this.cmdOpenFolder = new System.Windows.Forms.Button();
            this.cmdNewJob = new System.Windows.Forms.Button();
            this.cmdDeleteJob = new System.Windows.Forms.Button();
            this.lstSelect = new System.Windows.Forms.ListView();
            this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.cmdReProcessJob = new System.Windows.Forms.Button();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdBack
            // 
            this.cmdBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdBack.Location = new System.Drawing.Point(6, 456);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(121, 23);
            this.cmdBack.TabIndex = 43;
            this.cmdBack.Text = "<--- Back to Menu";
            this.cmdBack.UseVisualStyleBackColor = true;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // grp
            // 
            this.grp.Controls.Add(this.radioViewMailmark);
            this.grp.Controls.Add(this.radioViewMailsort);
            this.grp.Controls.Add(this.cmdOpenFolder);
            this.grp.Controls.Add(this.cmdNewJob);
            this.grp.Controls.Add(this.cmdDeleteJob);
            this.grp.Controls.Add(this.lstSelect);
            this.grp.Location = new System.Drawing.Point(6, 12);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(723, 438);
            this.grp.TabIndex = 44;
            this.grp.TabStop = false;
            this.grp.Text = "Select Mailsort Job";
            // 
            // radioViewMailmark
            // 
            this.radioViewMailmark.AutoSize = true;
            this.radioViewMailmark.Location = new System.Drawing.Point(275, 19);
            this.radioViewMailmark.Name = "radioViewMailmark";
            this.radioViewMailmark.Size = new System.Drawing.Size(115, 17);
            this.radioViewMailmark.TabIndex = 58;
            this.radioViewMailmark.Text = "View Mailmark jobs";
            this.radioViewMailmark.UseVisualStyleBackColor = true;
            this.radioViewMailmark.CheckedChanged += new System.EventHandler(this.radioViewMailmark_CheckedChanged);
            // 
            // radioViewMailsort
            // 
            this.radioViewMailsort.AutoSize = true;
            this.radioViewMailsort.Checked = true;
            this.radioViewMailsort.Location = new System.Drawing.Point(132, 19);
            this.radioViewMailsort.Name = "radioViewMailsort";
            this.radioViewMailsort.Size = new System.Drawing.Size(109, 17);
            this.radioViewMailsort.TabIndex = 57;
            this.radioViewMailsort.TabStop = true;
            this.radioViewMailsort.Text = "View Mailsort jobs";
            this.radioViewMailsort.UseVisualStyleBackColor = true;
            this.radioViewMailsort.CheckedChanged += new System.EventHandler(this.radioViewMailsort_CheckedChanged);
            // 
            // cmdOpenFolder
            // 
            this.cmdOpenFolder.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdOpenFolder.Location = new System.Drawing.Point(193, 409);
            this.cmdOpenFolder.Name = "cmdOpenFolder";
            this.cmdOpenFolder.Size = new System.Drawing.Size(87, 23);
            this.cmdOpenFolder.TabIndex = 56;
            this.cmdOpenFolder.Text = "Results Folder";
            this.cmdOpenFolder.UseVisualStyleBackColor = true;
            this.cmdOpenFolder.Click += new System.EventHandler(this.cmdOpenFolder_Click);
            // 
            // cmdNewJob
            // 
            this.cmdNewJob.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdNewJob.Location = new System.Drawing.Point(100, 409);
            this.cmdNewJob.Name = "cmdNewJob";
            this.cmdNewJob.Size = new System.Drawing.Size(87, 23);
            this.cmdNewJob.TabIndex = 55;
            this.cmdNewJob.Text = "Start New Job";
            this.cmdNewJob.UseVisualStyleBackColor = true;
            this.cmdNewJob.Click += new System.EventHandler(this.cmdNewJob_Click);
            // 
            // cmdDeleteJob
            // 
            this.cmdDeleteJob.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdDeleteJob.Location = new System.Drawing.Point(7, 409);
            this.cmdDeleteJob.Name = "cmdDeleteJob";
            this.cmdDeleteJob.Size = new System.Drawing.Size(87, 23);
            this.cmdDeleteJob.TabIndex = 54;
            this.cmdDeleteJob.Text = "Delete Job";
            this.cmdDeleteJob.UseVisualStyleBackColor = true;
            this.cmdDeleteJob.Click += new System.EventHandler(this.cmdDeleteJob_Click);
            // 
            // lstSelect
            // 
            this.lstSelect.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lstSelect.FullRowSelect = true;
            this.lstSelect.HideSelection = false;
            this.lstSelect.Location = new System.Drawing.Point(5, 42);
            this.lstSelect.MultiSelect = false;
            this.lstSelect.Name = "lstSelect";
            this.lstSelect.Size = new System.Drawing.Size(712, 361);
            this.lstSelect.TabIndex = 22;
            this.lstSelect.UseCompatibleStateImageBehavior = false;
            this.lstSelect.View = System.Windows.Forms.View.Details;
            this.lstSelect.SelectedIndexChanged += new System.EventHandler(this.lstSelect_SelectedIndexChanged);
            this.lstSelect.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstSelect_MouseDoubleClick);
            // 
            // columnHeader0
            // 
            this.columnHeader0.Text = "JobID";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Service";
            this.columnHeader1.Width = 225;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Job Reference";
            this.columnHeader2.Width = 160;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Last used";
            this.columnHeader3.Width = 102;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Status";
            this.columnHeader4.Width = 140;
            // 
            // cmdReProcessJob
            // 
            this.cmdReProcessJob.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdReProcessJob.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdReProcessJob.Location = new System.Drawing.Point(601, 456);
            this.cmdReProcessJob.Name = "cmdReProcessJob";
            this.cmdReProcessJob.Size = new System.Drawing.Size(121, 23);
            this.cmdReProcessJob.TabIndex = 50;
            this.cmdReProcessJob.Text = "Re-Process Job";
            this.cmdReProcessJob.UseVisualStyleBackColor = true;
            this.cmdReProcessJob.Click += new System.EventHandler(this.cmdReProcessJob_Click);
            // 
            // Mailsort_Job_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 491);
            this.Controls.Add(this.cmdReProcessJob);
            this.Controls.Add(this.grp);
            this.Controls.Add(this.cmdBack);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mailsort_Job_Select";
            this.ShowIcon = false;
            this.Text = "Mailsort - Select Job / Start New Job";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mailsort_Job_Select_FormClosed);
            this.Load += new System.EventHandler(this.Mailsort_Job_Select_Load);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
