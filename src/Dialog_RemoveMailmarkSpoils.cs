/*
 * Turns the item numbers the user typed into a list of IDs and passes them, with BatchID and
 * ItemDataFileName, to Hlp.Mailmark.RemoveItemsFromBatch_List. The caller sets BatchID,
 * ItemDataFileName, jobMailmark, jobs, X and Y before showing the form. jobMailmark receives the
 * spoils_list and spoils_count updates, and jobs is saved afterwards. Input is checked in order:
 * empty text, then any invalid entry, then no IDs at all. Each failed check warns the user and
 * reselects the box. A failed call, or one that removes nothing, leaves the job entry unchanged
 * and the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxleLix
{
    /// <summary>
    /// Removes spoiled items from an uploaded eMHS batch. The user types the item numbers; OK
    /// sends them and returns DialogResult.OK only when items were removed.
    /// </summary>
    public partial class Dialog_RemoveMailmarkSpoils : Form
    {
        public long BatchID;
        public string ItemDataFileName = "";
        public Parameter jobMailmark;
        public Parameters jobs;
        public int X = 50;
        public int Y = 50;

        public Dialog_RemoveMailmarkSpoils()
        {
            InitializeComponent();
        }

        private void Dialog_RemoveMailmarkSpoils_Load(object sender, EventArgs e)
        {
            Location = new Point(X, Y);
            lblBatchID.Text = BatchID.ToString();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // This trimmed text, not the expanded IDs, is what gets added to spoils_list.
            string itemsCancelled = txtSpoilsList.Text.Trim();
            string notFound = "";
            int notFoundCount = 0;

            if (itemsCancelled.Length == 0)
            {
                MessageBox.Show("Please enter the item numbers you wish to remove, separated by commas", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                selectSpoilsList();
                return;
            }

            // The same entries UKMail_Mailmark2 accepts: whole numbers and inclusive ranges, so
            // "100,105-107" gives 100, 105, 106 and 107. A range whose ends are not whole numbers
            // is listed as invalid.
            List<long> ids = new List<long>();
            foreach (string s1 in itemsCancelled.Split(','))
            {
                // The piece is split before the checks so the range branch can require exactly two
                // parts. "105-107" gives "105" and "107", while "1-2-3" gives three parts and is
                // reported as invalid.
                string[] x1 = s1.Split('-');
                long lowID;
                long highID;
                // A single number must pass Hlp.IsNumeric and contain no decimal point. So "12.5"
                // falls through and, having no dash, is reported as invalid.
                if (Hlp.IsNumeric(s1.Trim()) && !s1.Contains("."))
                {
                    ids.Add(Convert.ToInt64(s1.Trim()));
                }
                else if (x1.Length == 2 && long.TryParse(x1[0].Trim(), out lowID) && long.TryParse(x1[1].Trim(), out highID))
                {
                    // A range whose low end is above its high end, such as "107-105", adds nothing
                    // and is not reported. If nothing else was entered, the ids.Count check below
                    // catches it.
                    for (long i = lowID; i <= highID; i++)
                    {
                        ids.Add(i);
                    }
                }
                else if (s1.Trim() != "")
                {
                    // Empty pieces, as from "100,,105" or a trailing comma, never reach this
                    // branch and are skipped. Every other bad piece is counted, but only the first
                    // nine, untrimmed, go into the message.
                    notFoundCount++;
                    if (notFoundCount < 10)
                    {
                        notFound += (notFound.Length > 0 ? "," : "") + s1;
                    }
                }
            }

            // A single bad piece stops the whole request, so none of the valid numbers are sent.
            if (notFound.Length > 0)
            {
                MessageBox.Show("The list included invalid numbers: \n\r" + notFound, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                selectSpoilsList();
                return;
            }
            if (ids.Count == 0)
            {
                MessageBox.Show("The list does not include any item numbers", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                selectSpoilsList();
                return;
            }

            // The call runs on the UI thread and returns its Response directly. The form does not
            // respond until it returns, and the wait cursor and disabled OK show this.
            Cursor.Current = Cursors.WaitCursor;
            cmdOK.Enabled = false;
            Response response = Hlp.Mailmark.RemoveItemsFromBatch_List(BatchID, ItemDataFileName, ids);
            cmdOK.Enabled = true;
            Cursor.Current = Cursors.Default;

            // AffectedCount, not ids.Count, is what gets added to spoils_count. For example, if
            // "100,105-107" sends four IDs and three are removed, spoils_count grows by 3 while
            // spoils_list gains the whole text "100,105-107".
            if (response.Success && response.AffectedCount > 0)
            {
                // The list and count add to those of earlier rounds on the same batch.
                string spoilsList = jobMailmark.GetItemValue("spoils_list", "");
                jobMailmark.SetItemValue("spoils_list", spoilsList + (spoilsList.Length > 0 ? "," : "") + itemsCancelled);
                long spoilsCount = jobMailmark.GetItemValueLong("spoils_count") + response.AffectedCount;
                jobMailmark.SetItemValue("spoils_count", spoilsCount.ToString());
                jobs.Save(true);
                DialogResult = DialogResult.OK;
                Close();
            }
            else if (response.Success)
            {
                // The call succeeded but removed nothing, so spoils_list, spoils_count and jobs
                // are left untouched.
                MessageBox.Show("No items were removed from the batch", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("Error: " + response.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Every input warning calls this, so the user can correct or retype the whole list in
        /// place.
        /// </summary>
        private void selectSpoilsList()
        {
            txtSpoilsList.SelectionStart = 0;
            txtSpoilsList.SelectionLength = txtSpoilsList.Text.Length;
            txtSpoilsList.Focus();
        }
    }
}
