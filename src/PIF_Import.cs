/*
 * Lets the user import a five-part PIF data set, or switch to online DPS matching instead, and
 * manage which folder the PIF data lives in. Load reads the stored RunDpsOnline and PifFolder
 * parameters into the check boxes and the alternative-folder box, and keeps the folder in use as
 * oldPifFolder. Start Import and Close both compare the chosen folder with that snapshot to decide
 * whether to store the new folder and offer to delete the old one. During an import, the run flag
 * and timer1 drive the status bar from the Hlp progress values, and on close the form named in
 * PreviousFormName is shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxleLix
{
    public partial class PIF_Import : Form
    {
        /// <summary>
        /// Name passed to Hlp.GetOpenForm when this form closes; if that lookup returns null, no
        /// form is shown again.
        /// </summary>
        public string PreviousFormName = "";
        /// <summary>
        /// Read by timer1_Tick: once the import sets it false, the next tick stops the timer and
        /// clears the progress values.
        /// </summary>
        bool run = true;
        /// <summary>
        /// Snapshot of Hlp.PifFolder taken on load; both buttons compare the newly chosen folder
        /// against it, even after they have changed Hlp.PifFolder.
        /// </summary>
        string oldPifFolder = "";

        public PIF_Import()
        {
            InitializeComponent();
        }

        private void PIF_Import_Load(object sender, EventArgs e)
        {
            // Start Import stays off until a file is picked through the dialog, or until the
            // online box is cleared while a file name is present.
            this.Size = new Size(Hlp.FormWidth2, Hlp.FormHeight2);
            cmdStartImport.Enabled = false;
            oldPifFolder = Hlp.PifFolder;
            chkRunDpsOnline.Checked = Hlp.Parameters.GetItemValue("Application", "Parameters", "RunDpsOnline") == "Y";
            // Setting Checked raises CheckedChanged only when the value actually changes, so the
            // handler is called directly to apply the enabled states in every case. When the box
            // starts unchecked, the handler leaves Start Import off, because txtFileName is still
            // empty.
            chkRunDpsOnline_CheckedChanged(null, null);
            txtAlternativePifFolder.Text = Hlp.Parameters.GetItemValue("Application", "Parameters", "PifFolder");
            if (txtAlternativePifFolder.Text != "")
            {
                chkChangePifFolder.Checked = true;
            }
            else
            {
                chkChangePifFolder.Checked = false;
            }
            // Called directly for the same reason, so the folder controls are shown or hidden to
            // match the stored folder.
            chkChangePifFolder_CheckedChanged(null, null);
        }

        private void cmdOpenFileDialog_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = openFileDialog1.FileName;
                // Start Import is enabled only after OK; typing a path into the box does not
                // enable it.
                cmdStartImport.Enabled = true;
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            // The online choice is recorded before either exit path; Parameters.Save is called
            // only in the folder branches below.
            Hlp.Parameters.SetItemValue("Application", "Parameters", "RunDpsOnline", chkRunDpsOnline.Checked ? "Y" : "N");
            if (chkRunDpsOnline.Checked)
            {
                // Online matching needs no import, so the form closes without asking and without
                // touching the PIF folder.
                Close();
                return;
            }

            if (MessageBox.Show("Do you want to exit without running the Import?" + Hlp.CrLf + Hlp.CrLf +
                "NB! If you have already done the import and you don't have a new PIF update, you do not need to run it again.",
                "PIF Import", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Answering No leaves the form open and changes nothing. The folder is handled
                // only when the box is ticked and the path is non-empty.
                if (chkChangePifFolder.Checked)
                {
                    string newPifFolder = txtAlternativePifFolder.Text;
                    if (newPifFolder != "")
                    {
                        // Hlp.PifFolder is set here, before either existence check, so it keeps
                        // the new path even if the user later declines to create the folder; in
                        // that case only the stored parameter is left unchanged.
                        Hlp.PifFolder = newPifFolder;
                        if (newPifFolder != oldPifFolder)
                        {
                            //we should try to delete the old PIF folder
                            if (Hlp.FolderExists(newPifFolder))
                            {
                                Hlp.Parameters.SetItemValue("Application", "Parameters", "PifFolder", newPifFolder);
                                Hlp.Parameters.Save(true);
                                if (Hlp.FolderExists(oldPifFolder))
                                {
                                    if (MessageBox.Show("The folder containing the old PIF files stil exists. Would you like to delete it",
                                    "PIF Import", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                    {
                                        Hlp.DeleteFolder(oldPifFolder);
                                    }
                                }
                            }
                            else
                            {
                                // This branch runs only when the new folder is missing, so the new
                                // folder is stored only after CreateFolder has been called.
                                if (MessageBox.Show("The Alternative PIF folder doesn't exist. Would you like to create it",
                                    "PIF Import", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                {
                                    //the user has identified a new folder for us to use
                                    Hlp.CreateFolder(newPifFolder);
                                    Hlp.Parameters.SetItemValue("Application", "Parameters", "PifFolder", newPifFolder);
                                    Hlp.Parameters.Save(true);
                                    if (Hlp.FolderExists(oldPifFolder))
                                    {
                                        if (MessageBox.Show("The folder containing the old PIF files stil exists. Would you like to delete it",
                                        "PIF Import", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                        {
                                            Hlp.DeleteFolder(oldPifFolder);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached on every Yes answer, whichever folder branches ran.
                Close();
            }
        }

        private void PIF_Import_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form f = Hlp.GetOpenForm(PreviousFormName);
            if (f != null)
            {
                f.Show();
                // The previous form reappears at this form's position, so the window seems to stay
                // in place.
                f.Location = this.Location;
            }
        }

        private void cmdStartImport_Click(object sender, EventArgs e)
        {
            // Without the barcoding licence, the import is refused before any folder or parameter
            // is changed.
            if (!Hlp.MsoWS.AllowBarcoding)
            {
                MessageBox.Show("The Barcoding service is not included in your current licence. \n\n" +
                    "When you run the system in test mode, all DPS codes will be set to the default value of '9U'.\n\n" +
                    "If you have a licence for Mailsort without barcodes, you can still use the barcode services if your data already contains DPS codes.",
                    "Lincence", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            if (MessageBox.Show("Start PIF Import? - This will take several hours...", "PIF Import", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The text is read whether or not the change-folder box is ticked, so a hidden box
                // that still holds a path decides the folder.
                string newPifFolder = txtAlternativePifFolder.Text;
                if (newPifFolder != "")
                {
                    Hlp.PifFolder = newPifFolder;
                    Hlp.Parameters.SetItemValue("Application", "Parameters", "PifFolder", newPifFolder);
                    Hlp.Parameters.Save(true);
                    //delete the old folder if it exists
                    if ((newPifFolder != oldPifFolder)  && Hlp.FolderExists(oldPifFolder))
                    {
                        if (MessageBox.Show("The folder containing the old PIF files stil exists. Would you like to delete it",
                        "PIF Import", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            Hlp.DeleteFolder(oldPifFolder);
                        }
                    }
                }
                else
                {
                    //make sure we are using the default folder
                    newPifFolder = Hlp.WorkFilesFolder + "\\PIF";
                    // The default is the PIF subfolder of Hlp.WorkFilesFolder; if that equals the
                    // folder already in use, nothing is stored or offered for deletion.
                    if (newPifFolder != oldPifFolder)
                    {
                        Hlp.PifFolder = newPifFolder;
                        Hlp.Parameters.SetItemValue("Application", "Parameters", "PifFolder", newPifFolder);
                        Hlp.Parameters.Save(true);
                        //delete the old folder if it exists
                        if (Hlp.FolderExists(oldPifFolder))
                        {
                            if (MessageBox.Show("The folder containing the old PIF files stil exists. Would you like to delete it",
                            "PIF Import", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                Hlp.DeleteFolder(oldPifFolder);
                            }
                        }
                    }
                }
                // Close is disabled for the whole import because ControlBox is false, which makes
                // it the only way the form offers to leave mid-import. Start Import is disabled too,
                // so a click while the import pumps messages cannot start a second one inside it.
                cmdClose.Enabled = false;
                cmdStartImport.Enabled = false;
                // DPS is matched on this machine from now on, as closing the form would store it.
                Hlp.Parameters.SetItemValue("Application", "Parameters", "RunDpsOnline", chkRunDpsOnline.Checked ? "Y" : "N");
                // Shows the starting message at once, before the first timer tick.
                Hlp.ProgressMessage = "PIF Import Starting";
                statusBarUpdate();
                timer1.Start();
                run = true;
                Pif pif = new Pif();
                string fileName = txtFileName.Text;
                // The import runs on the UI thread and blocks it, so timer1 ticks (every 250 ms)
                // only arrive while the message queue is being pumped.
                // The five parts are found by giving the chosen path the extensions .c01 to .c05,
                // so all five files must sit together with matching names, whichever part was
                // chosen.
                pif.Import(System.IO.Path.ChangeExtension(fileName, "c01"));
                pif.Import(System.IO.Path.ChangeExtension(fileName, "c02"));
                pif.Import(System.IO.Path.ChangeExtension(fileName, "c03"));
                pif.Import(System.IO.Path.ChangeExtension(fileName, "c04"));
                pif.Import(System.IO.Path.ChangeExtension(fileName, "c05"));
                // The bar is forced to 100 here, so completion is shown whatever value the last
                // Import call left.
                Hlp.ProgressPercent = 100;
                Hlp.ProgressMessage = "PIF Import Complete";
                statusBarUpdate();
                // run is cleared before the modal message box, so a tick that fires while the box
                // is open stops the timer and resets the progress values.
                run = false;
                MessageBox.Show("PIF Import Complete...", "PIF Import", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Close is enabled again here, but Close() runs straight away and bypasses the
                // exit questions in cmdClose_Click.
                cmdClose.Enabled = true;
                Close();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!run)
            {
                timer1.Stop();
                Hlp.ProgressMessage = "";
                Hlp.ProgressPercent = 0;
            }
            // Still runs on the stopping tick, so the cleared values hide the label and the bar.
            statusBarUpdate();
        }

        private void statusBarUpdate()
        {
            // The label text comes from StatusBarMessage, but its visibility is decided by
            // ProgressMessage below; the two are separate Hlp values.
            toolStripStatusLabel1.Text = Hlp.StatusBarMessage;
            // ToolStripProgressBar defaults to a range of 0 to 100 and throws if given a value
            // outside its range, so ProgressPercent must stay within it.
            toolStripProgressBar1.Value = Hlp.ProgressPercent;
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
            // Pumps pending messages so the status bar repaints while the import holds the UI
            // thread; this is also where timer ticks and clicks get handled mid-import.
            Hlp.DoEvents();
        }

        private void linkMSO_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start with a URL opens it through the shell, normally in the default
            // browser.
            System.Diagnostics.Process.Start("http://www.poweredbypaf.com/");
        }

        private void chkChangePifFolder_CheckedChanged(object sender, EventArgs e)
        {
            // Controls only visibility; whether these controls are enabled is decided by
            // chkRunDpsOnline_CheckedChanged, so hidden controls can still be enabled and the
            // reverse.
            if (chkChangePifFolder.Checked)
            {
                lblAlternativePifFolder.Visible = true;
                txtAlternativePifFolder.Visible = true;
                cmdSelectAlternativePifFolder.Visible = true;
            }
            else
            {
                lblAlternativePifFolder.Visible = false;
                txtAlternativePifFolder.Visible = false;
                cmdSelectAlternativePifFolder.Visible = false;
            }
        }

        private void cmdSelectAlternativePifFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtAlternativePifFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void chkRunDpsOnline_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRunDpsOnline.Checked)
            {
                // Online matching needs no local PIF data, so the whole import and folder section
                // is disabled, including the change-folder box itself.
                txtFileName.Enabled = false;
                cmdOpenFileDialog.Enabled = false;
                cmdStartImport.Enabled = false;
                lblAlternativePifFolder.Enabled = false;
                txtAlternativePifFolder.Enabled = false;
                cmdSelectAlternativePifFolder.Enabled = false;
                chkChangePifFolder.Enabled = false;
            }
            else
            {
                txtFileName.Enabled = true;
                cmdOpenFileDialog.Enabled = true;
                // Start Import waits for an import file, as on load.
                cmdStartImport.Enabled = txtFileName.Text != "";
                lblAlternativePifFolder.Enabled = true;
                txtAlternativePifFolder.Enabled = true;
                cmdSelectAlternativePifFolder.Enabled = true;
                chkChangePifFolder.Enabled = true;
            }
        }
    }
}
