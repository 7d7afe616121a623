/*
 * Lets the user pick a file, import it through ForwardCalendar in one of three formats, and see
 * the record count. runImport disables the import and close buttons, seeds the shared Hlp progress
 * message and percent, sets run and starts timer1, and only then makes the import call, which
 * blocks. When the call returns it sets 100 percent, clears run and enables the buttons again.
 * timer1_Tick repaints the status bar from the Hlp values, and once run is false it stops itself
 * and resets them. The import buttons are enabled when a file is chosen in the open-file dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxleLix
{
    /// <summary>
    /// The Processor's USO Manager: imports a USO forward-calendar file with ForwardCalendar, as
    /// Access files, as a JSON index or as the optimised index, and shows the records read.
    /// </summary>
    public partial class Processor_USO_DataManager : Form
    {
        /// <summary>
        /// True only while runImport is inside the ForwardCalendar call; timer1_Tick checks it to
        /// know when to stop and clear the shared progress.
        /// </summary>
        private bool run = false;

        public Processor_USO_DataManager()
        {
            InitializeComponent();
        }

        private void Processor_USO_DataManager_Load(object sender, EventArgs e)
        {
            Size = new Size(Hlp.FormWidth2, Hlp.FormHeight2);
            lblRecordCount.Text = "";
        }

        private void cmdOpenFileDialog_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = openFileDialog1.FileName;
                enableImport(true);
            }
        }

        private void cmdImportAccess_Click(object sender, EventArgs e)
        {
            runImport("Access");
        }

        private void cmdImportJson_Click(object sender, EventArgs e)
        {
            runImport("Json");
        }

        private void cmdImportOptimised_Click(object sender, EventArgs e)
        {
            runImport("Optimised");
        }

        /// <summary>
        /// The import runs on the UI thread; ForwardCalendar calls Hlp.DoEvents, so timer1 keeps
        /// the status bar moving while it reads.
        /// </summary>
        private void runImport(string importType)
        {
            string fileName = txtFileName.Text;
            // A missing file returns here before any button is disabled or the timer started, so
            // the form is left as it was.
            if (!Hlp.FileExists(fileName))
            {
                MessageBox.Show("Error: Import file does not exist", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            enableImport(false);
            cmdClose.Enabled = false;
            lblRecordCount.Text = "";
            Hlp.ProgressMessage = "USO " + importType + " import started: " + Hlp.FormatDateTime(DateTime.Now);
            // Starts at 1, not 0, because statusBarUpdate shows the progress bar only when the
            // percent is above zero.
            Hlp.ProgressPercent = 1;
            statusBarUpdate();
            run = true;
            timer1.Start();

            ForwardCalendar forwardCalendar = new ForwardCalendar();
            long recordCount = 0;
            if (importType == "Access")
            {
                recordCount = forwardCalendar.ImportAccess(fileName);
            }
            else if (importType == "Json")
            {
                recordCount = forwardCalendar.ImportJson(fileName);
            }
            else
            {
                // Any type other than "Access" or "Json" falls through to the optimised import.
                recordCount = forwardCalendar.ImportOptimised(fileName);
            }

            Hlp.ProgressPercent = 100;
            Hlp.ProgressMessage = string.Format("USO {0} import complete: {1} records", importType, recordCount);
            statusBarUpdate();
            // Clearing run does not stop timer1 here; the next tick stops it and resets the
            // message to empty and the percent to 0, so the completion message stays until then.
            run = false;
            lblRecordCount.Text = recordCount.ToString();

            enableImport(true);
            cmdClose.Enabled = true;
        }

        private void enableImport(bool enable)
        {
            cmdImportAccess.Enabled = enable;
            cmdImportJson.Enabled = enable;
            cmdImportOptimised.Enabled = enable;
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!run)
            {
                timer1.Stop();
                Hlp.ProgressMessage = "";
                Hlp.ProgressPercent = 0;
            }
            statusBarUpdate();
        }

        private void statusBarUpdate()
        {
            toolStripStatusLabel1.Text = Hlp.ProgressMessage;
            toolStripProgressBar1.Value = Hlp.ProgressPercent;
            // Once timer1_Tick has reset the Hlp values, the empty message hides the label and the
            // zero percent hides the bar.
            if (Hlp.ProgressMessage != "")
            {
                toolStripStatusLabel1.Visible = true;
            }
            else
            {
                toolStripStatusLabel1.Visible = false;
            }
            if (Hlp.ProgressPercent > 0)
            {
                toolStripProgressBar1.Visible = true;
            }
            else
            {
                toolStripProgressBar1.Visible = false;
            }
            Hlp.DoEvents();
        }
    }
}
