using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using System.Xml.Serialization;


namespace IxleLix
{
    /// <summary>
    /// Form that owns the polling loop and every job routine. Its fields carry per-order state
    /// between CheckForJob, the routines and the two timer handlers, and one poll processes at most
    /// one order.
    /// </summary>
    public class Processor : Form
    {
        bool backToStartOnClose = true;
        /// <summary>
        /// True while a job routine is running. timer2_Tick copies Hlp.ProgressMessage into
        /// txtStatus only while this is set, and each routine clears it in its closing steps.
        /// </summary>
        bool run = true;

        private System.Windows.Forms.GroupBox grp;
        private TextBox txtStatus;
        private Button cmdBack;
        private GroupBox groupBox1;
        private Label lblJobNumber;
        private Label label10;
        private Label lblService;
        private Label label2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripProgressBar toolStripProgressBar1;
        private Label lblCountdown;
        private Label label3;
        private Label lblCustomerName;
        private Label label4;

        /// <summary>
        /// Last progress text written to txtStatus. timer2_Tick keeps it so that it rewrites the
        /// box only when Hlp.ProgressMessage has changed.
        /// </summary>
        private string progressMessage = "";
        /// <summary>
        /// Processed flag sent to the website for process type M. CheckForJob sets P when an order
        /// starts, and the M routines set Y once stage 1 is done; statusUpdateWebsite holds back
        /// percent updates between that change and the stage 1 totals call.
        /// </summary>
        private string progressProcessed = "";
        /// <summary>
        /// Final flag for process type M: N until stage 2 completes and Y afterwards. The first
        /// statusUpdateWebsite call that sees Y sends the final status, and it does so once.
        /// </summary>
        private string progressFinal = "";
        private Button cmdProcessorStart;
        private Button cmdProcessorStop;

        /// <summary>
        /// Fallback website address. Processor_Load uses it when no WebsiteUrl parameter is saved,
        /// and CheckForJob passes it to Hlp.MsoWS.DefaultUrl before every poll.
        /// </summary>
        string defaultUrl = "http://www.sortportal.example";  
        /// <summary>
        /// Website address taken from cboWebsiteUrl at each poll and handed to
        /// Hlp.MsoWS.WebsiteUrl.
        /// </summary>
        string websiteUrl = "";
        private ComboBox cboWebsiteUrl;
        private Label label1;
        private Button cmdOpenWorkFolder;
        private CheckBox chkIncludeDPS;
        private CheckBox chkStopEachTime;
        private Label label5;
        private TextBox txtName;
        private TextBox txtMaxWait;
        private Label label6;
        private Label label7;
        private ComboBox cboPriority;
        /// <summary>
        /// Working folder for the current order. CheckForJob reloads it from txtResultsFolder, then
        /// most routines append the seven-digit job ID, so a folder ending in Work with order 1234
        /// becomes Work\0001234. Without the reload the IDs would pile up from one order to the
        /// next.
        /// </summary>
        private string resultFilesFolder = "";
        /// <summary>
        /// Subfolder of resultFilesFolder (mailsort or mailmark, depending on the routine) where
        /// the processing library leaves its output; the zip and upload helpers read from here.
        /// </summary>
        private string mailsortFolder = "";
        private TextBox txtErrorWindow;
        private TextBox txtResultsFolder;
        private Label label8;
        /// <summary>
        /// Ticks left before the next poll. timer1 ticks once a second, shows this value and calls
        /// CheckForJob when it drops below 1; CheckForJob ends by setting it from waitseconds.
        /// </summary>
        private long countdown = 5;
        /// <summary>
        /// Ticks left before the next optional clock resync; it is reset to 180 each time it
        /// reaches zero.
        /// </summary>
        private long countdownTimeSync = 3;
        /// <summary>
        /// Delay for the next poll, chosen by CheckForJob: 5 after an order, the service's
        /// WaitSeconds when there was none, or 30, 60 or 120 by priority when the service reports
        /// failure. After a caught exception it keeps its previous value.
        /// </summary>
        private long waitseconds = 10;
        /// <summary>
        /// Name this processor gives the web service when asking for work, re-read from txtName at
        /// every poll.
        /// </summary>
        private string processorName = "";
        private CheckBox chkGetPayments;
        /// <summary>
        /// Process type of the current order, such as M, B or J. statusUpdateWebsite picks its
        /// reporting rules from it, and the job summaries in the error window print it.
        /// </summary>
        private string processType = "";
        private Label lblProcessors;
        private Label label11;
        private CheckBox chkPlaySounds;
        private CheckBox chkTimeSync;
        private CheckBox chkIncludeApi;
        /// <summary>
        /// Poll options sent to Processor_GetJob. CheckForJob re-reads all of them from their
        /// controls before each poll, so an edit takes effect on the next poll.
        /// </summary>
        private bool includeDps = true;
        private bool includeApi = true;
        private int priority = 1;
        /// <summary>
        /// Accumulated text of txtErrorWindow, newest entry first.
        /// </summary>
        private string errorwindow = "";
        /// <summary>
        /// Time CheckForJob received the current order. xxxrunJob_Mailmark_Jxxx measures its
        /// duration from here, while the other routines keep their own start time.
        /// </summary>
        private DateTime processStart = DateTime.Now;
        private CheckBox chkNewThread;
        private Label lblPifMatchesCount;
        private Label label12;
        private Button cmdProductUpdate;
        private Button cmdUSOManager;
        /// <summary>
        /// When housekeeping may next clear old folders: an hour after loading, then three hours
        /// after each run.
        /// </summary>
        private DateTime nextHousekeeping;

        /// <summary>
        /// Last local percent statusUpdateWebsite accepted for a type M order. A new percent is
        /// published only when it is higher than this, unless the caller forces the update.
        /// </summary>
        private int progressPercent = 0;
        private int progresscountdown = 0;
        /// <summary>
        /// Earliest time a throttled website update may be sent again; each send moves it two
        /// seconds ahead.
        /// </summary>
        private DateTime next_update_webstatus;
        /// <summary>
        /// Set by statusUpdateWebsite_Stage1_Complete. Once it is true, type M percent updates go
        /// out only when forced.
        /// </summary>
        private bool progressProcessedSet = false;
        /// <summary>
        /// Set when the final type M status has been sent, so that status goes out only once.
        /// </summary>
        private bool progressFinalSet = false;
        /// <summary>
        /// While true, statusUpdateWebsite sends nothing. It is set for an order that arrives
        /// without details or that ends with zero progress, and cleared when the next order starts.
        /// </summary>
        private bool webupdate_stop = false;

        /// <summary>
        /// Value of the Max Wait box, loaded from the MaxWait parameter (120 when that is absent)
        /// and re-read at each poll.
        /// </summary>
        private long waitsecondsmax = 0;
        /// <summary>
        /// ID of the order being processed, or 0 between orders. timer2_Tick passes it to
        /// statusUpdateWebsite, and the routines use this field rather than order.OrderID for their
        /// database and status calls.
        /// </summary>
        private long orderID = 0;

        /// <summary>
        /// Copy of the Get Payments box, refreshed at each poll.
        /// </summary>
        private bool getPayments = true;
        /// <summary>
        /// When set, a poll that finds no order runs Schedule.RunSchedule, at most once per clock
        /// minute.
        /// </summary>
        private bool runSchedule = true;
        /// <summary>
        /// Minute of the hour in which the schedule last ran. The value -1 matches no minute, so
        /// the first idle poll runs it.
        /// </summary>
        private long runScheduleMinute = -1;

        /// <summary>
        /// Name of the form to show again when this one closes; Processor_FormClosed looks it up
        /// and moves it to where this window was.
        /// </summary>
        public string PreviousFormName = "";


        #region Form Creation

        /// <summary>
        /// Container for designer components such as the two timers; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; settings are read and polling starts in Processor_Load.
        /// </summary>
        public Processor()
        {
            InitializeComponent();
        }

        #endregion Form Creation

        #region Form Events

        /// <summary>
        /// Sizes the window, clears the job labels, starts polling and then loads the saved
        /// settings into the controls. Starting the timer before the settings are read still works:
        /// the first tick can only fire after the one-second interval, and by then this handler has
        /// finished on the UI thread. Values are read from the Processor group and written back by
        /// Processor_FormClosed.
        /// </summary>
        private void Processor_Load(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(Hlp.FormWidth2, Hlp.FormHeight2);

            GeneralDB.SetDefaultConnectionString();


            lblJobNumber.Text = "";
            lblService.Text = "";
            lblCustomerName.Text = "";

            Hlp.StatusBarMessage = "Waiting for job";
            Hlp.ProgressPercent = 0;
            statusBarUpdate();

            // The nulls are accepted because the handler ignores its arguments; it resets both
            // countdowns and starts timer1.
            cmdProcessorStart_Click(null, null);

            nextHousekeeping = DateTime.Now.AddHours(1);

            // The name defaults to P0 and the priority to 1 when the parameters are missing.
            // Convert.ToInt32 throws if a saved priority is not a whole number.
            processorName = Hlp.Parameters.GetItemValue("Processor", "Processor", "Name", "P0");
            txtName.Text = processorName;

            priority = Convert.ToInt32(Hlp.Parameters.GetItemValue("Processor", "Processor", "Priority", "1"));
            cboPriority.Text = priority.ToString();

            // The default results folder is the application's result folder plus \Processor, the
            // same folder cmdOpenWorkFolder_Click opens.
            resultFilesFolder = Hlp.Parameters.GetItemValue("Processor", "Processor", "ResultsFolder", Hlp.ResultFilesFolder + "\\Processor");
            txtResultsFolder.Text = resultFilesFolder;

            // MaxWait defaults to 2 * 60 = 120 seconds.
            waitsecondsmax = Hlp.Parameters.GetItemValueLong("Processor", "Processor", "MaxWait", 2 * 60);
            txtMaxWait.Text = waitsecondsmax.ToString();

            includeDps = Hlp.Parameters.GetItemValueBool("Processor", "Processor", "IncludeDPS");
            chkIncludeDPS.Checked = includeDps;

            getPayments = Hlp.Parameters.GetItemValueBool("Processor", "Processor", "GetPayments");
            chkGetPayments.Checked = getPayments;

            chkTimeSync.Checked = Hlp.Parameters.GetItemValueBool("Processor", "Processor", "TimeSync");

            // Only the text is set, so a saved address that is not in the drop-down list still
            // shows.
            cboWebsiteUrl.Text = Hlp.Parameters.GetItemValue("Processor", "Processor", "WebsiteUrl", defaultUrl);

            // Schedule/Run is read into runSchedule, but no control shows it and the close handler
            // does not write it back.
            runSchedule = Hlp.Parameters.GetItemValueBool("Processor", "Schedule", "Run");

            // Flags the application as running a processor until Processor_FormClosed clears the
            // flag.
            Hlp.IsProcessor = true;
        }

        /// <summary>
        /// Clears the processor flag, saves the current control values (checkboxes as Y or N) under
        /// the Processor group and reopens the previous form at this window's position. Priority
        /// and Max Wait are saved as their raw text, so Processor_Load's conversions meet whatever
        /// was typed.
        /// </summary>
        private void Processor_FormClosed(object sender, FormClosedEventArgs e)
        {
            Hlp.IsProcessor = false;

            Hlp.Parameters.SetItemValue("Processor", "Processor", "Name", txtName.Text);
            Hlp.Parameters.SetItemValue("Processor", "Processor", "Priority", cboPriority.Text);
            Hlp.Parameters.SetItemValue("Processor", "Processor", "ResultsFolder", txtResultsFolder.Text);
            Hlp.Parameters.SetItemValue("Processor", "Processor", "MaxWait", txtMaxWait.Text);
            Hlp.Parameters.SetItemValue("Processor", "Processor", "IncludeDPS", chkIncludeDPS.Checked ? "Y" : "N");
            Hlp.Parameters.SetItemValue("Processor", "Processor", "GetPayments", chkGetPayments.Checked ? "Y" : "N");
            Hlp.Parameters.SetItemValue("Processor", "Processor", "TimeSync", chkTimeSync.Checked ? "Y" : "N");
            Hlp.Parameters.SetItemValue("Processor", "Processor", "WebsiteUrl", cboWebsiteUrl.Text);
            Hlp.Parameters.Save(true);

            Form myForm = Hlp.GetOpenForm(PreviousFormName);
            if (myForm != null) { myForm.Show(); myForm.Location = this.Location; }
        }

        /// <summary>
        /// Hidden button that is also the form's CancelButton, so pressing Escape closes the window
        /// through this handler.
        /// </summary>
        private void cmdBack_Click(object sender, EventArgs e)
        {
            backToStartOnClose = true;
            this.Close();
        }

        /// <summary>
        /// Once-a-second poll loop. The timer is stopped on entry and restarted on exit, so a long
        /// CheckForJob, which runs whole orders on this thread and pumps messages, never receives a
        /// nested tick. Trace after Start: countdown 5 shows 5, 4, 3, 2 and 1, and on the sixth
        /// tick shows 0 and polls.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();

            lblCountdown.Text = countdown.ToString();

            if (chkTimeSync.Checked)
            {
                chkTimeSync.Text = "Sync Time: " + countdownTimeSync.ToString();
            }

            // Pumps messages so the new countdown text is drawn before a poll that may take a long
            // time.
            Hlp.DoEvents();

            if (countdown < 1)
            {
                // Fallback delay only. CheckForJob normally overwrites countdown with waitseconds
                // before it returns, and the decrement below then removes one, so a waitseconds of
                // 5 shows 4 on the next tick.
                countdown = 21;

                Hlp.StatusBarMessage = "Checking for job";
                Hlp.ProgressPercent = 0;
                statusBarUpdate();
                CheckForJob();

                // Stop after each file halts polling after a single poll, whether or not it found
                // an order, and returns before the timer is restarted.
                if (chkStopEachTime.Checked)
                {
                    cmdProcessorStop_Click(null, null);
                    return;
                }
            }

            // This counter keeps cycling every 180 ticks, about three minutes while idle, whether
            // or not Sync Time is checked; timeSync runs only when the box is checked.
            if (countdownTimeSync < 1)
            {
                countdownTimeSync = 60 * 3;
                if (chkTimeSync.Checked)
                {
                    Hlp.StatusBarMessage = "Time Sync";
                    timeSync();
                }
            }

            // Both counters count ticks, not wall-clock time, so they pause while a job keeps this
            // handler busy.
            countdown--;
            countdownTimeSync--;
            timer1.Start();
        }

        /// <summary>
        /// Half-second refresh while a job runs. Each routine starts this timer and stops it at the
        /// end, and its ticks arrive through the Hlp.DoEvents calls inside the job. It copies Hlp's
        /// progress text into txtStatus, refreshes the status bar and lets statusUpdateWebsite send
        /// a throttled website update for orderID.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Stopped for the length of the tick because statusUpdateWebsite pumps messages, which
            // could otherwise deliver a nested tick.
            timer2.Stop();

            if (run)
            {
                // Only a changed message is written, so the text box is not rewritten every half
                // second.
                if (progressMessage != Hlp.ProgressMessage)
                {
                    txtStatus.Text = Hlp.ProgressMessage;
                    progressMessage = Hlp.ProgressMessage;
                }
            }

            // Called on every tick; statusUpdateWebsite decides for itself whether anything is
            // sent.
            statusBarUpdate();

            statusUpdateWebsite(orderID, false);


            timer2.Start();
        }

        #endregion Form Events

        #region Processor

        /// <summary>
        /// Polls the web service once and, when an order comes back, runs it to completion before
        /// returning. It first copies every option from the controls into fields, then reads the
        /// response: invoices are generated first, then an order is dispatched, or else the
        /// schedule may run. After the try block it resets the status bar, gives housekeeping a
        /// chance to run and sets the next countdown from waitseconds.
        /// </summary>
        private void CheckForJob()
        {
            // Zero means there is no current order, so no update goes out against the previous
            // order before a new one is accepted.
            orderID = 0;
            // These conversions run before the try block below, so a non-numeric priority or max
            // wait throws out of CheckForJob into timer1_Tick.
            priority = Convert.ToInt32(cboPriority.Text);
            getPayments = chkGetPayments.Checked;
            includeDps = chkIncludeDPS.Checked;
            includeApi = chkIncludeApi.Checked; ;
            waitsecondsmax = Convert.ToInt64(txtMaxWait.Text);
            processorName = txtName.Text;
            resultFilesFolder = txtResultsFolder.Text;
            websiteUrl = cboWebsiteUrl.Text;

            // Both addresses are pushed to the service wrapper before each request, so a website
            // chosen in the combo box applies to this poll.
            Hlp.MsoWS.DefaultUrl = defaultUrl;
            Hlp.MsoWS.WebsiteUrl = websiteUrl;
            try
            {
                // Asks for the next order that matches this processor's name, priority and the DPS
                // and API options.
                ProcessorResponse myResponse = Hlp.MsoWS.Processor_GetJob(processorName, priority, includeDps, includeApi); 

                if (myResponse.Success)
                {
                    // Shows the active processor count, an arrow and the service's message.
                    lblProcessors.Text = myResponse.ActiveProcessors.ToString() + " -> " + myResponse.Message;

                    // Invoices can come with any successful response, with or without an order,
                    // and they are generated before the order is processed.
                    if (myResponse.Invoices != null)
                    {
                        runInvoicing(myResponse.Invoices);
                    }

                    if (myResponse.OrderID > 0)
                    {
                        processStart = DateTime.Now;

                        // An order ID without order details is treated as a failure. Website
                        // reporting is switched off for it, the error window shows the ID and the
                        // service message, and Hlp's website progress is set to -1 with a generic
                        // message.
                        if (myResponse.Order == null)
                        {
                            webupdate_stop = true;
                            setErrorWindow(string.Format("Order: {0} - {1}", myResponse.OrderID.ToString(), myResponse.Message));
                            Hlp.ProgressPercentWebsite = -1;
                            Hlp.ProgressMessageWebsite = "Error: something went wrong. please try again";
                            Hlp.DoEvents();
                        }
                        else
                        {
                            // Per-order reset: the publish markers, the flags and webupdate_stop
                            // start fresh here, and resultFilesFolder is reloaded so the routine
                            // can append this order's ID to the plain folder.
                            orderID = myResponse.OrderID;
                            progresscountdown = 0;

                            progressPercent = 0;
                            progressProcessed = "P";
                            progressFinal = "N";
                            progressProcessedSet = false;
                            progressFinalSet = false;
                            webupdate_stop = false;

                            resultFilesFolder = txtResultsFolder.Text;

                            // Creates the shared Mailsort object on first use, so GetService and
                            // the SystemData handling in the routines have something to work on.
                            if (Hlp.Mailsort == null) { Hlp.Mailsort = new Mailsort(); Hlp.Mailsort.SystemData = new SystemData(); }

                            long serviceID = myResponse.Order.ServiceID;

                            // The order of the checks matters. Services 901 to 904 run no routine.
                            // Services 401 to 403 choose by process type and look up their service
                            // record from the order's items. Every other service first gets its
                            // service record and is then tested for process type M, B or J before
                            // the service IDs 811, 850, 950 and 960, so a process type match wins
                            // over the service ID. The single | evaluates every comparison and
                            // gives the same result as ||.
                            if (serviceID == 901 |
                                serviceID == 902 |
                                serviceID == 903 |
                                serviceID == 904)
                            {
                            }
                            else if (serviceID == 401 |
                                     serviceID == 402 |
                                     serviceID == 403)
                            {
                                // For these services, a process type other than M or B runs
                                // nothing.
                                Hlp.DoEvents();

                                processType = myResponse.Order.ProcessType;
                                if (processType == "M")//Mailsort
                                { runJob_UKMail_M(myResponse.Order, myResponse.Customer); }
                                else if (processType == "B")//Mailmark - standard
                                { runJob_UKMail_Mailmark_B(myResponse.Order, myResponse.Customer); }
                            }

                            else
                            {

                                myResponse.Order.Service = Hlp.Mailsort.GetService(serviceID);

                                lblJobNumber.Text = myResponse.OrderID.ToString();
                                lblService.Text = myResponse.Order.Service.ServiceName;
                                lblCustomerName.Text = myResponse.Customer.CustomerName;

                                processType = myResponse.Order.ProcessType;
                                if (processType == "M")//Mailsort
                                {
                                    // Clearing both messages first means the status box starts
                                    // with only this order's customer, service and order lines.
                                    Hlp.ProgressMessage = "";
                                    Hlp.StatusBarMessage = "";

                                    Hlp.SetProgressMessage(string.Format("Customer   : {0}", myResponse.Customer.CustomerName));
                                    Hlp.SetProgressMessage(string.Format("{0}", myResponse.Order.Service.ServiceName));
                                    Hlp.SetProgressMessage(string.Format("Mailsort: {0}", myResponse.OrderID.ToString()));

                                    Hlp.DoEvents();

                                    runJob_Mailsort(myResponse.Order, myResponse.Customer);
                                }
                                else if (processType == "B")//Mailmark Barcode 1st stage
                                {
                                    Hlp.ProgressMessage = "";
                                    Hlp.StatusBarMessage = "";

                                    Hlp.SetProgressMessage(string.Format("Customer   : {0}", myResponse.Customer.CustomerName));
                                    Hlp.SetProgressMessage(string.Format("{0}", myResponse.Order.Service.ServiceName));
                                    Hlp.SetProgressMessage(string.Format("Mailmark B: {0}", myResponse.OrderID.ToString()));

                                    Hlp.DoEvents();

                                    runJob_Mailmark_B(myResponse.Order, myResponse.Customer);
                                }
                                else if (processType == "J")//Mailmark Manifest upload 1st stage
                                {
                                    Hlp.ProgressMessage = "";
                                    Hlp.StatusBarMessage = "";

                                    Hlp.SetProgressMessage(string.Format("Customer   : {0}", myResponse.Customer.CustomerName));
                                    Hlp.SetProgressMessage(string.Format("{0}", myResponse.Order.Service.ServiceName));
                                    Hlp.SetProgressMessage(string.Format("Mailmark J: {0}", myResponse.OrderID.ToString()));

                                    Hlp.DoEvents();

                                    // Type J gets a forced status call before the upload starts;
                                    // in statusUpdateWebsite that branch only moves the throttle
                                    // time.
                                    statusUpdateWebsite(myResponse.OrderID, true);

                                    Hlp.DoEvents();

                                    ManifestUpload_Job(myResponse.Order, myResponse.Customer);
                                }
                                else if (serviceID == 811)//Mailmark - import xml file for manifest conversion
                                {
                                    Hlp.ProgressMessage = "";
                                    Hlp.StatusBarMessage = "";

                                    Hlp.SetProgressMessage(string.Format("Customer   : {0}", myResponse.Customer.CustomerName));
                                    Hlp.SetProgressMessage(string.Format("{0}", "XML to eManifest"));
                                    Hlp.SetProgressMessage(string.Format("Order ID: {0}", myResponse.OrderID.ToString()));

                                    Hlp.DoEvents();

                                    Hlp.DoEvents();

                                    ImportManifestFile_Job(myResponse.Order, myResponse.Customer);
                                }
                                else if (serviceID == 850)
                                {
                                    Hlp.ProgressMessage = "";
                                    Hlp.StatusBarMessage = "";

                                    Hlp.SetProgressMessage(string.Format("Customer   : {0}", myResponse.Customer.CustomerName));
                                    Hlp.SetProgressMessage(string.Format("{0}", "Barcode Images"));
                                    Hlp.SetProgressMessage(string.Format("Barcodes: {0}", myResponse.OrderID.ToString()));

                                    Hlp.DoEvents();

                                    Barcodes_Job(myResponse.Order, myResponse.Customer);
                                }
                                else if (serviceID == 950)//Desktop DPS
                                {
                                    Hlp.ProgressMessage = "";
                                    Hlp.StatusBarMessage = "";

                                    Hlp.SetProgressMessage(string.Format("Customer   : {0}", myResponse.Customer.CustomerName));
                                    Hlp.SetProgressMessage(string.Format("{0}", myResponse.Order.Service.ServiceName));
                                    Hlp.SetProgressMessage(string.Format("Desktop DPS: {0}", myResponse.OrderID.ToString()));

                                    Hlp.DoEvents();

                                    runJob_DPS(myResponse.Order, myResponse.Customer);
                                }


                                else if (serviceID == 960)//Desktop Barcode Images
                                {
                                    Hlp.ProgressMessage = "";
                                    Hlp.StatusBarMessage = "";

                                    Hlp.SetProgressMessage(string.Format("Customer   : {0}", myResponse.Customer.CustomerName));
                                    Hlp.SetProgressMessage("Desktop Barcode Images");
                                    Hlp.SetProgressMessage(string.Format("Desktop DPS: {0}", myResponse.OrderID.ToString()));

                                    Hlp.DoEvents();

                                    runJob_BarcodeImages(myResponse.Order, myResponse.Customer);
                                }
                            }
                        }

                        // The labels are cleared once the routine returns; the order ID stays in
                        // orderID until the next poll resets it.
                        lblJobNumber.Text = "";
                        lblService.Text = "";
                        lblCustomerName.Text = "";

                        // A short five-tick wait after any order, so the next order is looked for
                        // soon.
                        waitseconds = 5;
                    }
                    else
                    {
                        // With no order, Schedule.RunSchedule runs at most once per clock minute,
                        // and the delay until the next poll comes from the service.
                        if (runSchedule)
                        {
                            if (runScheduleMinute != DateTime.Now.Minute)
                            {
                                runScheduleMinute = DateTime.Now.Minute;
                                Schedule.RunSchedule();
                            }
                        }

                        waitseconds = myResponse.WaitSeconds;
                    }
                }
                else
                {
                    // Reached when the service answers but reports no success.
                    setErrorWindow("Unable to connect");
                    Hlp.StatusBarMessage = "Unable to connect";

                    // Back-off when the service reports failure: priority 1 waits 30 ticks, 2
                    // waits 60, and 3 or more waits 120. A priority below 1 keeps the previous
                    // delay.
                    if (priority == 1)
                    { waitseconds = 30; }
                    else if (priority == 2)
                    { waitseconds = 60; }
                    else if (priority >= 3)
                    { waitseconds = 120; }
                }
            }
            catch (Exception eeee)
            {
                // Exceptions from the response handling or from invoicing end here; the routines
                // catch their own. waitseconds is left as it was, so the next poll comes after the
                // same delay.
                setErrorWindow("Error: " + eeee.Message);
                Hlp.StatusBarMessage = "Error";
            }

            // Runs after success, failure or a caught exception, putting the status bar back to
            // waiting with the progress bar hidden.
            Hlp.StatusBarMessage = "Waiting for job";
            Hlp.ProgressPercent = 0;
            statusBarUpdate();

            // Called after every poll; housekeeping itself checks whether its interval has passed.
            housekeeping(false);

            countdown = waitseconds;
        }

        /// <summary>
        /// Generates each returned invoice as a PDF in the results folder, hands it to
        /// Processor_UploadFile_AddToZip with a zip name derived from the PDF name, uploads it to
        /// the invoices path and marks it printed. The zip name replaces invoice.pdf with
        /// resultfiles.zip, so a PDF named 0001234_invoice.pdf goes with 0001234_resultfiles.zip.
        /// At this point resultFilesFolder is the plain folder from txtResultsFolder, because
        /// CheckForJob has just reloaded it.
        /// </summary>
        private void runInvoicing(List<Invoice> invoices)
        {
            string downloadFtpPath = Hlp.MsoWS.Path_Invoices;
            foreach (Invoice invoice in invoices)
            {
                //play sound
                playSound(@"c:\Windows\Media\tada.wav");

                Hlp.SetProgressMessage("Generating Invoice: " + invoice.InvoiceID.ToString());
                // The results folder may not have been made yet by any job.
                Hlp.CreateFolder(resultFilesFolder);
                string outputFilename = resultFilesFolder + "\\" + invoice.PdfOutputFile;
                // Any earlier file with the same name is removed, so GenerateInvoice writes a
                // fresh PDF.
                Hlp.DeleteFile(outputFilename);
                invoice.GenerateInvoice(outputFilename);

                string resultZipPath = invoice.PdfOutputFile.Replace("invoice.pdf", "resultfiles.zip");
                Hlp.MsoWS.Processor_UploadFile_AddToZip(outputFilename, invoice.PdfOutputFile, invoice.PdfOutputFolder, resultZipPath, false);

                Hlp.MsoWS.Processor_UploadFile(outputFilename, invoice.InvoiceFileName, downloadFtpPath);
                // An invoice is marked printed only after both uploads; an exception in either
                // upload propagates to CheckForJob's catch and leaves it unmarked.
                Hlp.MsoWS.Processor_Invoice_SetPrinted(invoice.InvoiceID);

                setErrorWindow(string.Format("Invoiced Order: {0}", invoice.InvoiceID.ToString()));
            }
        }
        #endregion Processor

        #region Processor_Mailsort

        /// <summary>
        /// Runs a type M order in two stages. It downloads and unzips the order's CSV, builds the
        /// job parameters from the order items, makes sure the shared SystemData matches the
        /// requested database and runs MailsortProcessing.Execute. Stage 1 then publishes the
        /// sample files, the counts and the totals, and stage 2 publishes the full result zips and
        /// the final status. Exceptions go to the status text and the error log, and the closing
        /// steps after the catch stop timer2 and clear run.
        /// </summary>
        private void runJob_Mailsort(ProcessorOrder order, ProcessorCustomer customer)
        {
            run = true;

            try
            {
                this.timer2.Start();
                // Starting at 1 makes the status bar show its progress bar, which statusBarUpdate
                // hides at 0 or below.
                Hlp.ProgressPercent = 1;
                statusBarUpdate();
                DateTime startTime = DateTime.Now;

                playSound(@"c:\Windows\Media\Windows Message Nudge.wav");
                playSound(@"c:\Windows\Media\Windows Message Nudge.wav");

                MailsortProcessing msj = new MailsortProcessing();
                // Seven-digit job ID: order 1234 becomes 0001234, and larger IDs print in full. It
                // names the order's folder.
                msj.JobID = order.OrderID.ToString("0000000");
                // Appends the job ID to the folder CheckForJob reset. The result zips go here, and
                // the library writes its files to the mailsort subfolder.
                resultFilesFolder = resultFilesFolder + "\\" + msj.JobID;
                msj.ResultFilesFolder = resultFilesFolder;
                mailsortFolder = resultFilesFolder + "\\mailsort";
                msj.MailsortFilesFolder = mailsortFolder;

                Parameter job = new Parameter();

                Hlp.SetProgressMessage("Preparing process file");
                // GetCSVFile_Mailsort empties and recreates the job folder before downloading.
                // When it returns false, this method goes straight to its closing steps and sends
                // no website error status.
                if (GetCSVFile_Mailsort(order, job))
                {

                    // Both shared test-mode flags are cleared, so a value left by an earlier job
                    // does not carry over.
                    Hlp.TestMode_Mailmark = false;
                    Hlp.TestMode_UKMail = false;

                    // Each order item is copied under a different job key, so both naming schemes
                    // must be kept in step when either one changes.
                    job.SetItemValue("aaa_processor_name", processorName);
                    job.SetItemValue("AllowApi", order.Items.GetValueFromId("AllowApi"));
                    job.SetItemValue("AllowApi_MaxRecords", order.Items.GetValueFromId("AllowApi_MaxRecords"));
                    job.SetItemValue("AllowApi_Mailmark", order.Items.GetValueFromId("AllowApi_Mailmark"));
                    job.SetItemValue("AllowApi_MailmarkBarcodeImages", order.Items.GetValueFromId("AllowApi_MailmarkBarcodeImages"));
                    job.SetItemValue("AllowApi_MailmarkDPS", order.Items.GetValueFromId("AllowApi_MailmarkDPS"));

                    string itemFormat = order.Items.GetValueFromId("itemFormat");
                    // Plural format names become singular; for example, Letters becomes Letter.
                    itemFormat = itemFormat.Replace("Letters", "Letter");
                    itemFormat = itemFormat.Replace("Packets", "Packet");
                    itemFormat = itemFormat.Replace("Parcels", "Parcel");

                    job.SetItemValue("item_format", itemFormat);
                    job.SetItemValue("item_weight", order.Items.GetValueFromId("itemWeight"));
                    job.SetItemValue("minimum_selection_size", order.Items.GetValueFromId("minimumSelection"));
                    job.SetItemValue("job_reference", order.Items.GetValueFromId("orderRef"));
                    // Overwritten further down from useExistingDPS, which defaults to N; the later
                    // value is the one the job keeps.
                    job.SetItemValue("disable_pif_matching", "N");

                    job.SetItemValue("account_number", order.Items.GetValueFromId("accountNumber"));
                    job.SetItemValue("account_name", order.Items.GetValueFromId("accountName"));
                    job.SetItemValue("poster_name", order.Items.GetValueFromId("posterName"));
                    job.SetItemValue("poster_address_line_1", order.Items.GetValueFromId("posterAd1"));
                    job.SetItemValue("poster_postcode", order.Items.GetValueFromId("posterPostcode"));
                    job.SetItemValue("posting_date", order.Items.GetValueFromId("postingDate"));
                    job.SetItemValue("sorting_sequence", order.Items.GetValueFromId("sortingSequence"));
                    job.SetItemValue("cdd", order.Items.GetValueFromId("deferredDelivery"));

                    job.SetItemValue("container", order.Items.GetValueFromId("container"));
                    job.SetItemValue("max_container_weight", order.Items.GetValueFromId("maxContainerWeight"));

                    string maxContainerSize = order.Items.GetValueFromId("maxContainerSize");
                    job.SetItemValue("max_container_size", maxContainerSize);
                    // A maximum container size of 0 switches on automatic sizing: 0 gives Y and
                    // any other value gives N.
                    job.SetItemValue("max_container_size_auto", (maxContainerSize == "0" ? "Y" : "N"));

                    job.SetItemValue("include_bag_stop_marker", order.Items.GetValueFromId("includeStopMarker", "N"));
                    job.SetItemValue("include_unmatched", order.Items.GetValueFromId("includeUnmatched", "N"));

                    // The stop marker defaults to *** when the order has none.
                    job.SetItemValue("stop_marker", order.Items.GetValueFromId("stopMarker", "***"));

                    job.SetItemValue("disable_pif_matching", order.Items.GetValueFromId("useExistingDPS", "N"));

                    string use48WaySorting = order.Items.GetValueFromId("use48WaySorting", "N");
                    job.SetItemValue("use_48_way_sorting", use48WaySorting);

                    job.SetItemValue("service_id", order.ServiceID.ToString());

                    // The order's value wins; 2013R3 is used when the order has none.
                    job.SetItemValue("use_database", order.Items.GetValueFromId("useDatabase", "2013R3"));

                    msj.Jobs = new Parameters();
                    msj.Job = job;
                    msj.Jobs.Add(msj.Job);

                    // Every output file and report is requested for this kind of order.
                    msj.WriteAddressesFile = true;
                    msj.WriteAddressesSampleFile = true;
                    msj.WriteAddressesNotMatchedFile = true;
                    msj.WriteAddressesPostTownsMatchedFile = true;
                    msj.WriteLineListing = true;
                    msj.WriteContainers = true;
                    msj.WriteReportXML = true;

                    msj.AllowMailsort = true;
                    msj.AllowBarcoding = true;
                    msj.AllowMailmark = true;
                    msj.AllowMailsortUKMail = true;
                    msj.AllowMailmarkUKMail = true;

                    msj.Use48WaySorting = (use48WaySorting == "Y" ? true : false);

                    // IsMailmark also decides further down whether the DPS counts are saved and
                    // whether the PIF index is trimmed.
                    if (order.Service.BarcodeOption == "Mailmark")
                    {
                        msj.IsMailmark = true;
                    }


                    // Any value other than 2013R3 is mapped to 2013R2. The reference data is
                    // reloaded only when that differs from the loaded VersionSSC, so consecutive
                    // orders on the same database reuse it.
                    string dataBase = job.GetItemValue("use_database", "2013R3");
                    string dataBaseData = job.GetItemValue("use_database", "2013R3");
                    if (dataBase != "2013R3") { dataBase = "2013R2"; dataBaseData = "2013R2"; }
                    if (Hlp.Mailsort.SystemData.VersionSSC != dataBase) {
                        Hlp.Mailsort.SystemData = new SystemData();
                        Hlp.Mailsort.SystemData.LoadData(dataBase, dataBaseData);
                    }

                    // Runs the processing. The keys read back from job further down, such as
                    // full_postcode_eligible_items, are not set anywhere in this method.
                    msj.Execute();


                    // Zero progress after Execute marks a failed run. The error is recorded in the
                    // job, a forced status is sent, and webupdate_stop then blocks further website
                    // updates for this order.
                    if (Hlp.ProgressPercent == 0)
                    {
                        job.SetItemValue("aaa_processor_error1", "ProgressPercent == 0");
                        statusUpdateWebsite(orderID, true);
                        webupdate_stop = true;
                    }
                    else
                    {
                        // All three dates receive the current time, which here is the finish time.
                        job.SetItemValue("barcode_option", order.Service.BarcodeOption);
                        job.SetItemValue("date_started", Hlp.FormatDateTime(DateTime.Now));
                        job.SetItemValue("date_updated", Hlp.FormatDateTime(DateTime.Now));
                        job.SetItemValue("date_completed", Hlp.FormatDateTime(DateTime.Now));
                        job.SetItemValue("result_files_folder", msj.ResultFilesFolder);
                        job.SetItemValue("jobs_file_name", msj.JobsFileName);
                        job.SetItemValue("job_reference", msj.Job.GetItemValue("job_reference"));
                        // Saves the jobs file; its name was recorded in jobs_file_name just above.
                        msj.Jobs.Save(true);

                        // Results are copied from the job into order items; the DPS counts and
                        // percentages are saved only when IsMailmark is set.
                        GeneralDB.Processor_Order_Item_Save(orderID, "full_postcode_eligible_items", job.GetItemValue("full_postcode_eligible_items"));
                        GeneralDB.Processor_Order_Item_Save(orderID, "full_postcode_eligible_percents", job.GetItemValue("full_postcode_eligible_percents"));

                        if (msj.IsMailmark)
                        {
                            GeneralDB.Processor_Order_Item_Save(orderID, "dps_matched", job.GetItemValue("dps_matched"));
                            GeneralDB.Processor_Order_Item_Save(orderID, "dps_default", job.GetItemValue("dps_default"));
                            GeneralDB.Processor_Order_Item_Save(orderID, "no_dps", job.GetItemValue("no_dps"));

                            GeneralDB.Processor_Order_Item_Save(orderID, "dps_matched_percents", job.GetItemValue("dps_matched_percents"));
                            GeneralDB.Processor_Order_Item_Save(orderID, "dps_default_percents", job.GetItemValue("dps_default_percents"));
                            GeneralDB.Processor_Order_Item_Save(orderID, "no_dps_percents", job.GetItemValue("no_dps_percents"));
                        }


                        // Stage 1 order: a forced status, the sample zip and upload, then the
                        // totals. progressProcessed becomes Y just before
                        // statusUpdateWebsite_Stage1_Complete, so the type M branch holds back
                        // percent updates until the totals have gone.
                        Hlp.SetProgressMessage("Preparing sample data");

                        statusUpdateWebsite(orderID, true);
                        // For this kind of order the sample zip includes the not-matched and
                        // post-towns files.
                        ZipMailsortSampleFiles(true, true);
                        UploadSampleFiles(order);

                        Hlp.SetProgressMessage("Stage 1 complete");
                        // 100 fills the local progress bar. statusUpdateWebsite would reduce it to
                        // 91 for the website and not send it, because only values under 90 are
                        // published.
                        Hlp.ProgressPercent = 100;
                        progressProcessed = "Y";
                        statusUpdateWebsite_Stage1_Complete(orderID, job);

                        // Stage 2: every file in the mailsort folder goes into resultfiles.zip,
                        // which UploadFiles sends with the reports; UploadFiles_Mailmark adds the
                        // address files when BarcodeOption is Mailmark.
                        ZipMailsortFiles();
                        UploadFiles(order);
                        UploadFiles_Mailmark(order);

                        Hlp.SetProgressMessage("Stage 2 complete");
                        // -1 hides the local progress bar. With progressFinal now Y, the forced
                        // update sends the final status once.
                        Hlp.ProgressPercent = -1;
                        progressProcessed = "Y";
                        progressFinal = "Y";
                        statusUpdateWebsite(orderID, true);



                        // Short product code for the log line. For example, Advertising 2nd cls
                        // becomes Advertising2nd, then Adv2nd, then Adv2.
                        string productDefinition = order.Service.ServiceNameShort.Replace(" cls", "").Replace(" ", "");
                        productDefinition = productDefinition.Replace("Business", "Bus").Replace("Advertising", "Adv").Replace("Publishing", "Pub");
                        productDefinition = productDefinition.Replace("1st", "1").Replace("2nd", "2").Replace("ECO", "E");
                        productDefinition = productDefinition.Replace("Barcode", "BAR").Replace("Mailmark", "MMK");
                        productDefinition = productDefinition.Replace("High", "Hi-   ").Replace("Low", "Lo");

                        string userName = job.GetItemValue("account_name");
                        string reference = job.GetItemValue("job_reference");
                        // The item count is right-aligned in six characters, so 1234 gives two
                        // spaces followed by 1234.
                        string items = msj.MailsortRecords.Count.ToString().PadLeft(6) + " items";

                        if (msj.IsMailmark)
                        {
                            // After a Mailmark order the shared PIF index is counted, trimmed once
                            // it reaches MaxRecordsToKeep, and the new count is shown.
                            if (Hlp.PifIndex != null)
                            {
                                Hlp.PifIndex.CountMatches();
                                if (Hlp.PifIndex.MatchesCount >= Hlp.PifIndex.MaxRecordsToKeep)
                                {
                                    Hlp.PifIndex.CleanExcessMatches();
                                }
                                lblPifMatchesCount.Text = Hlp.PifIndex.MatchesCount.ToString();
                            }
                        }

                        double seconds = Hlp.GetSecondsBetweenTimes(startTime, DateTime.Now);

                        setErrorWindow(string.Format("Order: {0} - Type: {1} - Time: {2}", orderID.ToString(), processType, seconds.ToString("N0")));

                        // One log line per finished order: order ID and product code, item count,
                        // seconds to one decimal padded to five characters, account name and
                        // reference.
                        writeLog(order.OrderID.ToString() + ", " + productDefinition,
                            items, 
                            seconds.ToString("0.0").PadLeft(5) + " sec", 
                            userName + ", " + reference);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Catches every failure in the job. The message is added to the progress text, and
                // the current text of the status box goes to the error log.
                Hlp.SetProgressMessage("Error: " + ex.Message);
                writeLogError(txtStatus.Text);
            }

            // Closing steps run after both success and a caught failure: timer2 stops, the last
            // progress text is shown, the bar is set to 100 and run is cleared.
            timer2.Stop();
            txtStatus.Text = Hlp.ProgressMessage;
            Hlp.ProgressPercent = 100;
            statusBarUpdate();
            run = false;
        }

        #endregion Processor_Mailsort
        #region Processor_Mailmark_J

        /// <summary>
        /// Asks the web service to carry out the J step for the order itself and shows the message
        /// it returns. The duration is measured from processStart, which CheckForJob set when it
        /// received the order. A failure reported by the service and a thrown exception both go to
        /// the status text and the error log.
        /// </summary>
        private void xxxrunJob_Mailmark_Jxxx(ProcessorOrder order, ProcessorCustomer customer)
        {
            run = true;
            try
            {
                playSound(@"c:\Windows\Media\chord.wav");

                ProcessorResponse myResponse = Hlp.MsoWS.Processor_Execute_Mailmark_J(order.OrderID);

                if (myResponse.Success)
                {
                    Hlp.SetProgressMessage(myResponse.Message);
                    Hlp.SetProgressMessage("Mailmark J complete");

                    double seconds = Hlp.GetSecondsBetweenTimes(processStart, DateTime.Now);
                    setErrorWindow(string.Format("Order: {0} - Type: {1} - Time: {2}", orderID.ToString(), processType, seconds.ToString("0.0")));
                }
                else
                {
                    Hlp.SetProgressMessage("Error: " + myResponse.Message);
                    writeLogError(txtStatus.Text);
                }
            }
            catch (System.Exception ex)
            {
                Hlp.SetProgressMessage("Error: " + ex.Message);
                writeLogError(txtStatus.Text);
            }

            run = false;
        }

        #endregion Processor_Mailmark_J
        #region Processor ManifestUpload

        /// <summary>
        /// Uploads an order's manifest for process type J. It reads the customer's eMHS settings to
        /// choose an environment with its credentials and URL, downloads and unpacks the order's
        /// item data and, when the order has a manifest ID, runs Execute_Manifest_Upload. Success
        /// is recorded in order items and changes the order's ProcessType to K. Failures set the
        /// website percent to -1, and any negative result is also stored in status_mailmark_j as
        /// percent, comma, message.
        /// </summary>
        private void ManifestUpload_Job(ProcessorOrder order, ProcessorCustomer customer)
        {
            run = true;

            try
            {
                this.timer2.Start();
                Hlp.ProgressPercent = 1;
                statusBarUpdate();
                DateTime startTime = DateTime.Now;

                playSound(@"c:\Windows\Media\chimes.wav");

                GeneralDB.SetDefaultConnectionString();
                MailmarkProcessing mj = new MailmarkProcessing();
                mj.JobID = order.OrderID.ToString("0000000");

                // These website values are only held on Hlp, because statusUpdateWebsite's J
                // branch sends nothing; the outcome is written to order items at the end instead.
                Hlp.ProgressPercentWebsite = 1;
                Hlp.ProgressMessageWebsite = "Mailmark Manifest upload initiated";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                resultFilesFolder = resultFilesFolder + "\\" + mj.JobID;
                mj.ResultFilesFolder = resultFilesFolder;
                mailsortFolder = resultFilesFolder + "\\mailmark";
                mj.MailmarkFilesFolder = mailsortFolder;


                Items eMhsDetails = GeneralDB.GetCustomerParameters(order.CustomerID);

                // UseEnvironment says which credential set to use; the credentials item is then
                // looked up under eMHS_ plus that value.
                Item mhs_other_item = eMhsDetails.GetItemFromIdTag("eMHS", "Other");
                mj.eMHS_UseEnvironment = mhs_other_item.Items.GetValueFromId("UseEnvironment");

                Item mhs_details_item = eMhsDetails.GetItemFromIdTag("eMHS_" + mj.eMHS_UseEnvironment, "Credentials");
                mj.eMHS_Username = mhs_details_item.Items.GetValueFromId("Username");
                // The stored password is decrypted here and handed to the upload object.
                mj.eMHS_Password = Encrypter.Decrypt(mhs_details_item.Items.GetValueFromId("Password"));
                mj.eMHS_ParticipantID = mhs_details_item.Items.GetValueFromId("ParticipantID");
                // Single quotes are doubled before the environment name goes into the lookup
                // condition, and a null environment becomes an empty string.
                mj.eMHS_Url = GeneralDB.DLookup("ParameterText", "SystemParameters", "[ID] = 'eMHS_Url_" + (mj.eMHS_UseEnvironment ?? "").Replace("'", "''") + "'");

                // A literal backslash-u0026 sequence in the stored user name is turned back into
                // an ampersand.
                if (mj.eMHS_Username.Contains("\\u0026"))
                { mj.eMHS_Username = mj.eMHS_Username.Replace("\\u0026", "&"); }

                // This customer ID always uses the URL stored for Test, whatever UseEnvironment
                // says; the credentials chosen above are kept.
                if (customer.CustomerID == 423)
                {
                    mj.eMHS_Url = GeneralDB.DLookup("ParameterText", "SystemParameters", "[ID] = 'eMHS_Url_" + "Test" + "'");
                }

                Parameter job = new Parameter();
                // When ManifestUpload_GetFile returns false, the else branch below sets the
                // generic -1 website state, even if the unzip step had already set one.
                if (ManifestUpload_GetFile(order, job))
                {
                    Hlp.ProgressPercentWebsite = 2;
                    Hlp.ProgressMessageWebsite = "Manifest upload started";
                    Hlp.DoEvents();

                    // With a ManifestID of 0 or less nothing is uploaded, no error is set, and the
                    // website percent stays at 2.
                    long manifestID = Convert.ToInt64(GeneralDB.DLookup("ManifestID", "Orders", "[OrderID] = " + order.OrderID));

                    if (manifestID > 0)
                    {

                        // Job keys for the upload: the order and manifest IDs, plus three values
                        // read straight from Order_Items (supply chain ID, order reference and
                        // spoils list).
                        job.SetItemValue("web_processor", "Y");
                        job.SetItemValue("order_id", orderID.ToString());

                        job.SetItemValue("manifest_id", manifestID.ToString());
                        job.SetItemValue("supply_chain_id", GeneralDB.DLookup("ValueText", "Order_Items", "[OrderID] = " + order.OrderID + " AND [OrderKey] = 'mmk_supply_chain_id'"));
                        job.SetItemValue("job_reference", GeneralDB.DLookup("ValueText", "Order_Items", "[OrderID] = " + order.OrderID + " AND [OrderKey] = 'orderRef'"));
                        job.SetItemValue("mmk_spoils_list", GeneralDB.DLookup("ValueText", "Order_Items", "[OrderID] = " + order.OrderID + " AND [OrderKey] = 'mmk_spoils_list'"));

                        mj.Job = job;
                        Hlp.DoEvents();
                        // On success, the status values the upload wrote into job are copied to
                        // order items. The removed count is stored under both
                        // mmk_item_count_removed and mmk_spoils_count, and the item count under
                        // both item-count keys.
                        if (mj.Execute_Manifest_Upload())
                        {
                            GeneralDB.Processor_Order_Item_Save(orderID, "mmk_emhs_status", "Submitted");
                            GeneralDB.Processor_Order_Item_Save(orderID, "mmk_batch_id", job.GetItemValue("mmk_batch_id"));
                            GeneralDB.Processor_Order_Item_Save(orderID, "mmk_date_time_uploaded", job.GetItemValue("status_date_time"));
                            GeneralDB.Processor_Order_Item_Save(orderID, "mmk_item_count_uploaded", job.GetItemValue("status_item_count"));
                            GeneralDB.Processor_Order_Item_Save(orderID, "mmk_item_count_removed", job.GetItemValue("status_removed_item_count"));
                            GeneralDB.Processor_Order_Item_Save(orderID, "mmk_spoils_count", job.GetItemValue("status_removed_item_count"));
                            GeneralDB.Processor_Order_Item_Save(orderID, "mmk_item_count", job.GetItemValue("status_item_count"));
                            GeneralDB.Processor_Order_Item_Save(orderID, "status_mailmark_j", "100,eMHS Upload completed successfully");

                            // After a successful upload the order's ProcessType changes from J to
                            // K.
                            GeneralDB.DUpdate("ProcessType", "Orders", "[OrderID] = " + orderID.ToString(), "'K'");
                        }
                        else
                        {
                            Hlp.ProgressPercentWebsite = -1;
                            // Keeps the upload's own message as Hlp.ErrorMessage when it set one.
                            if (Hlp.ProgressMessageWebsite != "") { Hlp.ErrorMessage = Hlp.ProgressMessageWebsite; }

                            Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                            run = false;
                        }
                    }
                }
                else
                {
                    Hlp.ProgressPercentWebsite = -1;
                    Hlp.ProgressMessageWebsite = "Error: something went wrong. please try again";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                }

                // Any negative website percent, whether set here or by ManifestUpload_GetFile, is
                // saved as status_mailmark_j, for example -1,Error: Problem opening the job file,
                // and shown with a timestamp.
                if (Hlp.ProgressPercentWebsite < 0)
                {
                    GeneralDB.Processor_Order_Item_Save(orderID, @"status_mailmark_j", string.Format("{0},{1}", Hlp.ProgressPercentWebsite.ToString(), Hlp.ProgressMessageWebsite));
                    Hlp.ProgressMessage = Hlp.ProgressMessageWebsite + ": " + Hlp.FormatDateTime(DateTime.Now);
                    Hlp.DoEvents();
                }

                double seconds = Hlp.GetSecondsBetweenTimes(startTime, DateTime.Now);
                setErrorWindow(string.Format("Order: {0} - Type: {1} - Time: {2}", orderID.ToString(), processType, seconds.ToString("N0")));
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
            }
            catch (System.Exception ex)
            {
                Hlp.SetProgressMessage("Error: " + ex.Message);
                writeLogError(txtStatus.Text);
            }

            timer2.Stop();
            txtStatus.Text = Hlp.ProgressMessage;
            Hlp.ProgressPercent = 100;
            statusBarUpdate();
            run = false;
        }

        /// <summary>
        /// Fetches the order's item data zip from the website download folder named
        /// {order}_M_{Download}, unless a copy is already in the job folder, and unpacks it beside
        /// itself. The unpacked name is the zip name without .zip, plus a dot and the extension
        /// ZipUnzipManifestFile returns in ReturnedString. Returns true only when that file exists.
        /// An unzip failure sets the website error state, while a failed download just returns
        /// false with no message.
        /// </summary>
        private bool ManifestUpload_GetFile(ProcessorOrder order, Parameter job)
        {
            bool fileOK = false;

            // Creates the job folder if needed; a download already there is reused.
            Hlp.CreateFolder(resultFilesFolder);

            string downloadFtpPath = cboWebsiteUrl.Text + "/download/";

            downloadFtpPath += string.Format("{0}_M_{1}/",
                order.OrderID.ToString("0000000"),
                order.Download);



            string filename1 = string.Format("{0}_item_data.zip", order.OrderID.ToString("0000000"));
            string localfile = resultFilesFolder + "\\" + filename1;
            if (!Hlp.FileExists(localfile))
            {
                Hlp.DownloadWebFile(downloadFtpPath + filename1, localfile, true);
            }
            if (Hlp.FileExists(localfile))
            {
                string localfile_out = localfile.Replace(".zip", "");
                Response myResponse = Hlp.ZipUnzipManifestFile(localfile, localfile_out);
                if (myResponse.Success)
                {
                    localfile_out = localfile_out + "." + myResponse.ReturnedString;
                    if (Hlp.FileExists(localfile_out))
                    {
                        job.SetItemValue("result_files_folder", resultFilesFolder);
                        job.SetItemValue("data_file_name", localfile_out);
                        fileOK = true;
                    }
                }
                else
                {
                    if (myResponse.Message != "")
                    {
                        Hlp.SetProgressMessage(myResponse.Message);
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: something went wrong. please try again";
                        Hlp.DoEvents();
                    }
                    else
                    {
                        Hlp.SetProgressMessage("Error: Problem opening the uploaded file");
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: Problem opening the job file";
                        Hlp.DoEvents();
                    }
                    // Hlp's shared error state is cleared once its message has been shown, so
                    // later checks of Hlp.ErrorMessage in this job start empty.
                    Hlp.ErrorCode = 0;
                    Hlp.ErrorMessage = "";
                }
            }

            return fileOK;
        }

        #endregion ManifestUpload
        #region Processor UKMail_M

        /// <summary>
        /// Runs a type M order for services 401 to 403 through MailsortProcessing, with the ukmail_
        /// output files. The service record comes from the ukmail_product_id item instead of the
        /// order's service ID, and several job keys are fixed. The shared SystemData is switched to
        /// a wholesale copy for the run and switched back afterwards. After the same stage 1 and
        /// stage 2 reporting as runJob_Mailsort, it also writes the selections and containers as
        /// XML and zips them for UploadFiles.
        /// </summary>
        private void runJob_UKMail_M(ProcessorOrder order, ProcessorCustomer customer)
        {
            run = true;

            try
            {
                this.timer2.Start();
                Hlp.ProgressPercent = 1;
                statusBarUpdate();
                DateTime startTime = DateTime.Now;

                // Convert.ToInt64 throws on a missing or non-numeric product ID, which ends in the
                // catch below with only the error logged.
                order.Service = Hlp.Mailsort.GetService(Convert.ToInt64(order.Items.GetValueFromId("ukmail_product_id")));
                lblJobNumber.Text = order.OrderID.ToString();
                lblService.Text = order.Service.ServiceName;
                lblCustomerName.Text = customer.CustomerName;

                Hlp.ProgressMessage = "";
                Hlp.StatusBarMessage = "";

                Hlp.SetProgressMessage(string.Format("Customer   : {0}", customer.CustomerName));
                Hlp.SetProgressMessage(string.Format("UKMail_{0}", order.Service.ServiceName));
                Hlp.SetProgressMessage(string.Format("UKMail_M: {0}", order.OrderID.ToString()));

                playSound(@"c:\Windows\Media\Windows Message Nudge.wav");

                MailsortProcessing msj = new MailsortProcessing();
                msj.JobID = order.OrderID.ToString("0000000");
                resultFilesFolder = resultFilesFolder + "\\" + msj.JobID;
                msj.ResultFilesFolder = resultFilesFolder;
                mailsortFolder = resultFilesFolder + "\\mailsort";
                msj.MailsortFilesFolder = mailsortFolder;

                Parameter job = new Parameter();

                Hlp.SetProgressMessage("Preparing process file");
                if (GetCSVFile_Mailsort(order, job))
                {

                    Hlp.TestMode_Mailmark = false;
                    Hlp.TestMode_UKMail = false;

                    job.SetItemValue("aaa_processor_name", processorName);

                    // Marks the job with dsa_ukmail = Y; most of the job values below come from
                    // ukmail_-prefixed items.
                    job.SetItemValue("dsa_ukmail", "Y");


                    string itemFormat = order.Items.GetValueFromId("ukmail_format");
                    itemFormat = itemFormat.Replace("Letters", "Letter");
                    itemFormat = itemFormat.Replace("Packets", "Packet");
                    itemFormat = itemFormat.Replace("Parcels", "Parcel");

                    job.SetItemValue("item_format", itemFormat);
                    job.SetItemValue("item_weight", order.Items.GetValueFromId("ukmail_item_weight"));
                    job.SetItemValue("minimum_selection_size", order.Items.GetValueFromId("ukmail_min_selection"));
                    job.SetItemValue("job_reference", order.Items.GetValueFromId("orderRef"));

                    job.SetItemValue("dsa_ukmail_service_code", order.Items.GetValueFromId("ukmail_service_code"));
                    // The job ID serves as both the customer reference and the alternate
                    // reference.
                    job.SetItemValue("dsa_ukmail_customer_ref", msj.JobID);
                    job.SetItemValue("dsa_ukmail_alternate_ref", msj.JobID);

                    job.SetItemValue("account_number", order.Items.GetValueFromId("ukmail_account_number"));
                    job.SetItemValue("account_name", order.Items.GetValueFromId("ukmail_poster_name"));
                    job.SetItemValue("poster_name", order.Items.GetValueFromId("ukmail_poster_name"));
                    job.SetItemValue("poster_address_line_1", order.Items.GetValueFromId("ukmail_poster_add1"));
                    job.SetItemValue("poster_postcode", order.Items.GetValueFromId("ukmail_poster_postcode"));
                    job.SetItemValue("posting_date", order.Items.GetValueFromId("ukmail_collection_date"));
                    // The sorting sequence, deferred delivery, bag stop marker and unmatched
                    // output are fixed here rather than read from the order.
                    job.SetItemValue("sorting_sequence", "DirectsResidues");
                    job.SetItemValue("cdd", "");

                    job.SetItemValue("container", order.Items.GetValueFromId("ukmail_container"));
                    job.SetItemValue("max_container_weight", order.Items.GetValueFromId("ukmail_max_container_weight"));

                    string maxContainerSize = order.Items.GetValueFromId("ukmail_max_container_size");
                    job.SetItemValue("max_container_size", maxContainerSize);
                    job.SetItemValue("max_container_size_auto", (maxContainerSize == "0" ? "Y" : "N"));

                    job.SetItemValue("include_bag_stop_marker", "Y");
                    job.SetItemValue("include_unmatched", "N");

                    job.SetItemValue("stop_marker", order.Items.GetValueFromId("stopMarker", "***"));

                    job.SetItemValue("disable_pif_matching", order.Items.GetValueFromId("ukmail_use_existing_dps", "N"));

                    job.SetItemValue("service_id", order.Service.ServiceID.ToString());

                    msj.Jobs = new Parameters();
                    msj.Job = job;
                    msj.Jobs.Add(msj.Job);
                    msj.WriteAddressesFile = true;

                    msj.WriteAddressesSampleFile = true;
                    msj.WriteAddressesNotMatchedFile = true;
                    msj.WriteAddressesPostTownsMatchedFile = true;


                    if (order.Service.BarcodeOption == "Mailmark")
                    {
                        msj.IsMailmark = true;
                    }

                    msj.WriteUKMailData = true;
                    msj.WriteUKMailSampleData = true;

                    // SystemData switch. When the loaded data is not wholesale, a copy is kept
                    // once in SystemData_RM1. Then either the cached wholesale copy SystemData_Dsa
                    // is cloned in or, on first use, the live data is switched to wholesale and
                    // its sort lists are reset. Working on clones leaves the cached copies
                    // unchanged by the run.
                    if (Hlp.Mailsort.SystemData.Selectiontype != "wholesale")
                    {
                        if (Hlp.Mailsort.SystemData_RM1 == null) { Hlp.Mailsort.SystemData_RM1 = Hlp.Mailsort.SystemData.Clone(); }

                        if (Hlp.Mailsort.SystemData_Dsa == null)
                        {
                            Hlp.Mailsort.SystemData.Selectiontype = "wholesale";
                            Hlp.Mailsort.SystemData.ResetSortLists();
                        }
                        else
                        {
                            Hlp.Mailsort.SystemData = Hlp.Mailsort.SystemData_Dsa.Clone();
                        }
                    }

                    // Runs on the wholesale reference data prepared just above.
                    msj.Execute();

                    // Saves the top row of the processed records as an order item straight after
                    // Execute.
                    GeneralDB.Processor_Order_Item_Save(orderID, "mmk_top_row_data", msj.MailsortRecords.TopRow);

                    // The first wholesale run is cached for later orders, then the non-wholesale
                    // data is restored by cloning SystemData_RM1.
                    if (Hlp.Mailsort.SystemData_Dsa == null) { Hlp.Mailsort.SystemData_Dsa = Hlp.Mailsort.SystemData.Clone(); }
                    Hlp.Mailsort.SystemData = Hlp.Mailsort.SystemData_RM1.Clone();

                    if (Hlp.ProgressPercent == 0)
                    {
                        job.SetItemValue("aaa_processor_error1", "ProgressPercent == 0");
                        statusUpdateWebsite(orderID, true);
                        webupdate_stop = true;
                    }
                    else
                    {

                        job.SetItemValue("barcode_option", order.Service.BarcodeOption);
                        job.SetItemValue("date_started", Hlp.FormatDateTime(DateTime.Now));
                        job.SetItemValue("date_updated", Hlp.FormatDateTime(DateTime.Now));
                        job.SetItemValue("date_completed", Hlp.FormatDateTime(DateTime.Now));
                        job.SetItemValue("result_files_folder", msj.ResultFilesFolder);
                        job.SetItemValue("jobs_file_name", msj.JobsFileName);
                        job.SetItemValue("job_reference", msj.Job.GetItemValue("job_reference"));
                        msj.Jobs.Save(true);

                        Hlp.SetProgressMessage("Preparing sample data");

                        // The main address files are removed before zipping, so neither the sample
                        // zip nor UploadFiles_Mailmark sees them; the ukmail_ versions are used
                        // instead.
                        Hlp.DeleteFile(mailsortFolder + "\\addresses.csv");
                        Hlp.DeleteFile(mailsortFolder + "\\addresses_sample.csv");


                        statusUpdateWebsite(orderID, true);





                        // New customers (no files accepted yet) and customers last active more
                        // than 365 days ago get a sample zip without the not-matched and
                        // post-towns files; everyone else gets both.
                        if (customer.FilesAccepted < 1) { ZipMailsortSampleFiles(false, false); }
                        else if (Hlp.GetDaysBetweenDates(customer.LastUsedDate, DateTime.Now) > 365) { ZipMailsortSampleFiles(false, false); }
                        else { ZipMailsortSampleFiles(true, true); }

                        UploadSampleFiles(order);

                        // Stage reporting follows runJob_Mailsort, except that the address upload
                        // comes straight after the stage 1 totals and before the full result zip.
                        Hlp.SetProgressMessage("Stage 1 complete");
                        Hlp.ProgressPercent = 100;
                        progressProcessed = "Y";
                        statusUpdateWebsite_Stage1_Complete(orderID, job);

                        UploadFiles_Mailmark(order);

                        // Removed after UploadFiles_Mailmark has used it, so ZipMailsortFiles
                        // below leaves it out of resultfiles.zip.
                        Hlp.DeleteFile(mailsortFolder + "\\ukmail_addresses_sample.csv");

                        // Selections and containers are each serialised to XML in the job folder
                        // and added to a zip with the same base name, which UploadFiles then
                        // uploads.
                        string newfilename = resultFilesFolder + "\\selections.xml";
                        string newfilename_zip = "selections.xml";
                        XmlSerializer serializer = new XmlSerializer(typeof(Selections));
                        using (StreamWriter sw = new StreamWriter(newfilename))
                        {
                            serializer.Serialize(sw, msj.ProcessSelections);
                        }
                        // The zip name swaps .xml for .zip, so selections.xml goes into
                        // selections.zip under the entry name selections.xml.
                        Hlp.ZipAddToZipFile(newfilename.Replace(".xml", ".zip"), newfilename, newfilename_zip);

                        newfilename = resultFilesFolder + "\\containers.xml";
                        newfilename_zip = "containers.xml";
                        serializer = new XmlSerializer(typeof(Containers));
                        using (StreamWriter sw = new StreamWriter(newfilename))
                        {
                            serializer.Serialize(sw, msj.ProcessContainers);
                        }
                        Hlp.ZipAddToZipFile(newfilename.Replace(".xml", ".zip"), newfilename, newfilename_zip);

                        ZipMailsortFiles();
                        UploadFiles(order);

                        Hlp.SetProgressMessage("Stage 2 complete");
                        Hlp.ProgressPercent = -1;
                        progressProcessed = "Y";
                        progressFinal = "Y";
                        statusUpdateWebsite(orderID, true);

                        string productDefinition = order.Service.ServiceNameShort.Replace(" cls", "").Replace(" ", "");
                        productDefinition = productDefinition.Replace("Business", "Bus").Replace("Advertising", "Adv").Replace("Publishing", "Pub");
                        productDefinition = productDefinition.Replace("1st", "1").Replace("2nd", "2").Replace("ECO", "E");
                        productDefinition = productDefinition.Replace("Barcode", "BAR").Replace("Mailmark", "MMK");
                        productDefinition = productDefinition.Replace("High", "Hi-   ").Replace("Low", "Lo");

                        string userName = job.GetItemValue("account_name");
                        string reference = job.GetItemValue("job_reference");
                        // The item count is left empty when the run produced no records.
                        string items = "";
                        if (msj.MailsortRecords != null)
                        {
                            items = msj.MailsortRecords.Count.ToString().PadLeft(6) + " items";
                        }

                        double seconds = Hlp.GetSecondsBetweenTimes(startTime, DateTime.Now);

                        setErrorWindow(string.Format("Order: {0} - Type: {1} - Time: {2}", orderID.ToString(), processType, seconds.ToString("N0")));
                        writeLog(order.OrderID.ToString() + ", " + productDefinition,
                            items,
                            seconds.ToString("0.0").PadLeft(5) + " sec",
                            userName + ", " + reference);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Hlp.SetProgressMessage("Error: " + ex.Message);
                writeLogError(txtStatus.Text);
            }

            timer2.Stop();
            txtStatus.Text = Hlp.ProgressMessage;
            Hlp.ProgressPercent = 100;
            statusBarUpdate();
            run = false;
        }

        #endregion Processor UKMail_M
        #region Processor UKMail_Mailmark_B

        /// <summary>
        /// Runs the first barcode stage for a type B order on services 401 to 403 through
        /// Dsa_UKMail, built from the ukmail_service_code item (0 when missing). It reads the job's
        /// containers XML, seeds it with top-row data, supply chain IDs and starting item IDs from
        /// the job, and runs Execute_Mailmark_B_1_Zonal, uploading the stage 1 files on success.
        /// The final percent and message go to Processor_UpdateStatus_Mailmark_B with supply chain
        /// and finish item IDs that stay 0 in this routine.
        /// </summary>
        private void runJob_UKMail_Mailmark_B(ProcessorOrder order, ProcessorCustomer customer)
        {
            run = true;

            try
            {
                this.timer2.Start();
                Hlp.ProgressPercent = 1;
                statusBarUpdate();
                DateTime startTime = DateTime.Now;

                order.Service = Hlp.Mailsort.GetService(Convert.ToInt64(order.Items.GetValueFromId("ukmail_product_id")));
                lblJobNumber.Text = order.OrderID.ToString();
                lblService.Text = order.Service.ServiceName;
                lblCustomerName.Text = customer.CustomerName;

                Hlp.ProgressMessage = "";
                Hlp.StatusBarMessage = "";

                Hlp.SetProgressMessage(string.Format("Customer   : {0}", customer.CustomerName));
                Hlp.SetProgressMessage(string.Format("UKMail_{0}", order.Service.ServiceName));
                Hlp.SetProgressMessage(string.Format("UKMail_B: {0}", order.OrderID.ToString()));

                playSound(@"c:\Windows\Media\chimes.wav");

                Dsa_UKMail dsa = new Dsa_UKMail(Convert.ToInt64(order.Items.GetValueFromId("ukmail_service_code", "0")));

                dsa.JobID = order.OrderID.ToString("0000000");
                dsa.WebsiteUrl = cboWebsiteUrl.Text;
                dsa.Order = order;
                dsa.Customer = customer;

                // For type B, timer2's ticks send these website values through
                // statusUpdateWebsite, which adds 80% of the local percent.
                Hlp.ProgressPercentWebsite = 1;
                Hlp.ProgressMessageWebsite = "UKMail Mailmark processing initiated";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                resultFilesFolder = resultFilesFolder + "\\" + dsa.JobID;
                dsa.ResultFilesFolder = resultFilesFolder;
                mailsortFolder = resultFilesFolder + "\\mailmark";
                dsa.MailmarkFilesFolder = mailsortFolder;

                long finishItemId = 0;
                long supplyChainId = 0;

                Parameter job = new Parameter();
                // GetFile_ContainersXML fetches the job's input and fills job; when it returns
                // false, the else branch sets the generic error state.
                if (dsa.GetFile_ContainersXML(order, job))
                {
                    Hlp.ProgressPercentWebsite = 2;
                    Hlp.ProgressMessageWebsite = "UKMail Barcode processing started";
                    Hlp.DoEvents();

                    // Each order item is stored twice, once with mmk_ removed and once with
                    // ukmail_ removed. For example, ukmail_format gives the keys ukmail_format and
                    // format, and an item with neither prefix is written twice to the same key.
                    foreach (Item item in order.Items)
                    {
                        job.SetItemValue(item.Id.Replace("mmk_", ""), item.Value);
                        job.SetItemValue(item.Id.Replace("ukmail_", ""), item.Value);
                    }
                    job.SetItemValue("dsa_ukmail", "Y");

                    dsa.Job = job;

                   

                    Hlp.DoEvents();
                    // Barcode images are produced only when the order's produce_barcode_images
                    // value is Y.
                    bool result1_all_pass_set = (job.GetItemValue("produce_barcode_images", "N") == "Y" ? true : false);



                    // Starts from an empty Containers object when the file named in
                    // file_name_containers is missing, so the values below always have an object
                    // to go on.
                    Containers containers = new Containers();
                    string filename_in = job.GetItemValue("file_name_containers");
                    if (Hlp.FileExists(filename_in))
                    {
                        XmlSerializer x = new XmlSerializer(typeof(Containers));
                        using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(filename_in))
                        {
                            containers = (Containers)x.Deserialize(reader);
                        }
                    }
                    containers.TopRowData = job.GetItemValue("top_row_data");
                    // The IDs come from the order's values after the prefix removal above, read as
                    // longs.
                    containers.ScidNational = job.GetItemValueLong("scid_national");
                    containers.ScidZonal = job.GetItemValueLong("scid_zonal");
                    containers.StartItemIdNational = job.GetItemValueLong("next_item_id_national");
                    containers.StartItemIdZonal = job.GetItemValueLong("next_item_id_zonal");
                    dsa.Containers = containers;

                    if (dsa.Execute_Mailmark_B_1_Zonal(result1_all_pass_set))
                    {
                        // Only the stage 1 files are uploaded; this routine runs no second stage.
                        UploadFiles_Mailmark_B_1(order);
                    }


                }
                else
                {
                    Hlp.ProgressPercentWebsite = -1;
                    Hlp.ProgressMessageWebsite = "Error: something went wrong. please try again";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                }

                // Unless something set a negative percent, the order is reported as 100 with the
                // message Mailmark B complete.
                if (Hlp.ProgressPercentWebsite >= 0)
                {
                    Hlp.ProgressPercentWebsite = 100;
                    Hlp.ProgressMessageWebsite = "Mailmark B complete";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                }

                Hlp.MsoWS.Processor_UpdateStatus_Mailmark_B(orderID, Hlp.ProgressPercentWebsite, Hlp.ProgressMessageWebsite, supplyChainId, finishItemId);

                double seconds = Hlp.GetSecondsBetweenTimes(startTime, DateTime.Now);
                setErrorWindow(string.Format("Order: {0} - Type: {1} - Time: {2}", orderID.ToString(), processType, seconds.ToString("N0")));
            }
            catch (System.Exception ex)
            {
                Hlp.SetProgressMessage("Error: " + ex.Message);
                writeLogError(txtStatus.Text);
            }

            timer2.Stop();
            txtStatus.Text = Hlp.ProgressMessage;
            Hlp.ProgressPercent = 100;
            statusBarUpdate();
            run = false;
        }

        #endregion Processor_Mailmark_B_Zonal
        #region Processor DPS

        /// <summary>
        /// Runs a DPS matching order (service 950). It downloads and unzips the order's CSV from
        /// its {order}_R_{PickupID} folder, copies the order items into the job with mmk_ removed,
        /// runs Execute_DPS_Processor and uploads the DPS return files. A successful run ends by
        /// sending percent 90 with processed and final both Y through Processor_UpdateStatus.
        /// </summary>
        private void runJob_DPS(ProcessorOrder order, ProcessorCustomer customer)
        {
            run = true;

            try
            {
                this.timer2.Start();
                Hlp.ProgressPercent = 1;
                statusBarUpdate();
                DateTime startTime = DateTime.Now;

                playSound(@"c:\Windows\Media\chimes.wav");

                MailsortProcessing msj = new MailsortProcessing();
                msj.JobID = order.OrderID.ToString("0000000");

                Hlp.ProgressPercentWebsite = 1;
                Hlp.ProgressMessageWebsite = "DPS matching initiated";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                resultFilesFolder = resultFilesFolder + "\\" + msj.JobID;
                msj.ResultFilesFolder = resultFilesFolder;
                mailsortFolder = resultFilesFolder + "\\mailsort";
                msj.MailsortFilesFolder = mailsortFolder;

                Parameter job = new Parameter();
                // When this returns false, the else branch sets the generic -1 state on Hlp and
                // this routine sends no status.
                if (GetCSVFile_DPS(order, job))
                {
                    Hlp.ProgressPercentWebsite = 2;
                    Hlp.ProgressMessageWebsite = "DPS matching started";
                    Hlp.DoEvents();

                    foreach (Item item in order.Items)
                    {
                        job.SetItemValue(item.Id.Replace("mmk_", ""), item.Value);
                    }
                    msj.Job = job;

                    msj.Jobs = new Parameters();
                    msj.Jobs.Add(msj.Job);

                    Hlp.DoEvents();
                    msj.Execute_DPS_Processor();

                    UploadFiles_DPS(order);

                    // 88 once the upload is done, then 90 below once the percent is confirmed
                    // non-negative.
                    Hlp.ProgressPercentWebsite = 88;
                    Hlp.ProgressMessageWebsite = "Finalised DPS File";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                }
                else
                {
                    Hlp.ProgressPercentWebsite = -1;
                    Hlp.ProgressMessageWebsite = "Error: something went wrong. please try again";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                }

                if (Hlp.ProgressPercentWebsite >= 0)
                {
                    Hlp.ProgressPercentWebsite = 90;
                    Hlp.ProgressMessageWebsite = "DPS matching complete";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                    Hlp.MsoWS.Processor_UpdateStatus(orderID, "Y", "Y", 90, Hlp.ProgressMessageWebsite);
                }

                double seconds = Hlp.GetSecondsBetweenTimes(startTime, DateTime.Now);
                setErrorWindow(string.Format("Order: {0} - Type: {1} - Time: {2}", orderID.ToString(), processType, seconds.ToString("N0")));
            }
            catch (System.Exception ex)
            {
                Hlp.SetProgressMessage("Error: " + ex.Message);
                writeLogError(txtStatus.Text);
            }

            timer2.Stop();
            txtStatus.Text = Hlp.ProgressMessage;
            Hlp.ProgressPercent = 100;
            statusBarUpdate();
            run = false;
        }

        #endregion Processor DPS
        #region Processor Barcode Imahes

        /// <summary>
        /// Generates one barcode image for each data line of the order's CSV (service 960) into a
        /// Barcodes subfolder, then zips and uploads them and reports 90 with processed and final
        /// both Y. The licence values come from the Mailmark parameter group and are passed along
        /// with every image.
        /// </summary>
        private void runJob_BarcodeImages(ProcessorOrder order, ProcessorCustomer customer)
        {
            run = true;

            try
            {
                this.timer2.Start();
                Hlp.ProgressPercent = 1;
                statusBarUpdate();
                DateTime startTime = DateTime.Now;

                playSound(@"c:\Windows\Media\chimes.wav");

                MailmarkProcessing msj = new MailmarkProcessing();
                msj.JobID = order.OrderID.ToString("0000000");

                Hlp.ProgressPercentWebsite = 1;
                Hlp.ProgressMessageWebsite = "Barcode image generation initiated";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                resultFilesFolder = resultFilesFolder + "\\" + msj.JobID;
                msj.ResultFilesFolder = resultFilesFolder;

                Parameter job = new Parameter();
                if (GetCSVFile_BarcodeImages(order, job))
                {
                    Hlp.ProgressPercentWebsite = 2;
                    Hlp.ProgressMessageWebsite = "Barcode image generation started";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                    Hlp.DoEvents();

                    foreach (Item item in order.Items)
                    {
                        job.SetItemValue(item.Id.Replace("mmk_", ""), item.Value);
                    }

                    Hlp.DoEvents();



                    // Images go into a Barcodes subfolder, which UploadFiles_BarcodeImages later
                    // zips.
                    string jobFolder = resultFilesFolder + "\\" + "Barcodes";
                    Hlp.CreateFolder(jobFolder);


                    MailmarkRecords records = new MailmarkRecords(job);

                    string licencee = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "Licencee");
                    string licenceType = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "LicenceType");
                    string licenceNumber = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "Number");
                    string licenceKey = Hlp.Parameters.GetItemValue("Mailmark", "TECIT", "Key");
                    // total_items drives the progress bar; progress reaches about 85 when every
                    // line is done, which leaves room for the upload steps.
                    long maxProgress = job.GetItemValueLong("total_items");
                    long progressCountdown = 0;
                    // The barcode format defaults to 9-2D when the order gives none.
                    string barcodeFormat = job.GetItemValue("barcode_format", "9-2D");

                    System.IO.StreamReader sr;
                    // Opens the unzipped CSV: the order file name with .zip swapped for .csv, the
                    // same path GetCSVFile_BarcodeImages wrote.
                    sr = new System.IO.StreamReader(resultFilesFolder + "\\" + order.Filename.Replace(".zip", ".csv"));
                    string[] arr = null;
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine().Trim();
                        // Blank lines and the header row, recognised by the Mailmark_Barcode
                        // column name, are skipped.
                        if (line.Length > 0 && !line.Contains("Mailmark_Barcode"))
                        {
                            progressCountdown++;
                            if (progressCountdown % 10 == 0) { Hlp.ProgressPercent = Convert.ToInt16((progressCountdown * 100 * 0.85) / maxProgress); Hlp.DoEvents(); }

                            // Column 0 holds the barcode data and column 1 the image file name,
                            // relative to the Barcodes folder.
                            arr = Hlp.SplitSpecial(line, ",");
                            string imagePath = jobFolder + "\\" + arr[1];
                            // A line whose file name would resolve outside the Barcodes folder,
                            // for example one starting with ..\, produces no image and is skipped
                            // without a message.
                            if (IsPathInsideFolder(jobFolder, imagePath))
                            {
                                records.GenerateBarcodeImage(arr[0], imagePath, barcodeFormat, licencee, licenceType, licenceNumber, licenceKey);
                            }
                        }
                    }
                    sr.Close();

                    UploadFiles_BarcodeImages(order);

                    Hlp.ProgressPercentWebsite = 88;
                    Hlp.ProgressMessageWebsite = "Barcode image generation finalised";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                }
                else
                {
                    Hlp.ProgressPercentWebsite = -1;
                    Hlp.ProgressMessageWebsite = "Error: something went wrong. please try again";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                }

                if (Hlp.ProgressPercentWebsite >= 0)
                {
                    Hlp.ProgressPercentWebsite = 90;
                    Hlp.ProgressMessageWebsite = "Barcode image generation complete";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                    Hlp.MsoWS.Processor_UpdateStatus(orderID, "Y", "Y", 90, Hlp.ProgressMessageWebsite);
                }

                double seconds = Hlp.GetSecondsBetweenTimes(startTime, DateTime.Now);
                setErrorWindow(string.Format("Order: {0} - Type: {1} - Time: {2}", orderID.ToString(), processType, seconds.ToString("N0")));
            }
            catch (System.Exception ex)
            {
                Hlp.SetProgressMessage("Error: " + ex.Message);
                writeLogError(txtStatus.Text);
            }

            timer2.Stop();
            txtStatus.Text = Hlp.ProgressMessage;
            Hlp.ProgressPercent = 100;
            statusBarUpdate();
            run = false;
        }

        #endregion Processor DPS
        #region Processor Import Manifest File

        /// <summary>
        /// Imports an uploaded manifest file for service 811. It downloads and unpacks the file,
        /// runs Execute_ManifestImportFile and uploads the item data, then records the import in
        /// order items and in the Orders row: reference, product, counts, format, container type,
        /// status markers and fees. On failure the Orders row gets 0 percent, processed E and the
        /// error text.
        /// </summary>
        private void ImportManifestFile_Job(ProcessorOrder order, ProcessorCustomer customer)
        {
            run = true;

            try
            {
                this.timer2.Start();
                Hlp.ProgressPercent = 1;
                statusBarUpdate();
                DateTime startTime = DateTime.Now;

                playSound(@"c:\Windows\Media\chimes.wav");

                MailmarkProcessing msj = new MailmarkProcessing();
                msj.JobID = order.OrderID.ToString("0000000");


                Hlp.ProgressPercentWebsite = 1;
                Hlp.ProgressMessageWebsite = "XML Import initiated";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                resultFilesFolder = resultFilesFolder + "\\" + msj.JobID;
                msj.ResultFilesFolder = resultFilesFolder;
                mailsortFolder = resultFilesFolder + "\\mailmark";
                msj.MailmarkFilesFolder = mailsortFolder;

                Parameter job = new Parameter();
                if (ImportManifestFile_GetFile(order, job))
                {
                    Hlp.ProgressPercentWebsite = 2;
                    Hlp.ProgressMessageWebsite = "XML Import started";
                    Hlp.DoEvents();

                    foreach (Item item in order.Items)
                    {
                        job.SetItemValue(item.Id.Replace("mmk_", ""), item.Value);
                    }
                    msj.Job = job;
                    Hlp.DoEvents();
                    // The records object is attached before the import, and its count, batch
                    // reference, product and other totals are read from it afterwards.
                    msj.MailmarkRecords = new MailmarkRecords(job);
                    
                    if (msj.Execute_ManifestImportFile())
                    {
                        Hlp.SetProgressMessage(string.Format("Records imported: {0}", msj.MailmarkRecords.Count));
                        Hlp.DoEvents();

                        ImportManifestFile_UploadFiles(order, job);
                    }
                    else
                    {
                        Hlp.ProgressPercentWebsite = -1;
                        // The import's own error text becomes the website message.
                        Hlp.ProgressMessageWebsite = Hlp.ErrorMessage;

                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                        run = false;
                    }
                }
                else
                {
                    Hlp.ProgressPercentWebsite = -1;
                    Hlp.ProgressMessageWebsite = "Error: something went wrong. please try again";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                }

                if (Hlp.ProgressPercentWebsite < 0)
                {
                    // Error state on the order. The message has its single quotes doubled before
                    // it goes into the update; a null message becomes empty.
                    GeneralDB.DUpdate("PercentComplete", "Orders", "[OrderID] = " + orderID.ToString(), "0");
                    GeneralDB.DUpdate("Processed", "Orders", "[OrderID] = " + orderID.ToString(), "'E'");
                    GeneralDB.DUpdate("ProcessingStatus", "Orders", "[OrderID] = " + orderID.ToString(), string.Format("'{0}'", (Hlp.ProgressMessageWebsite ?? "").Replace("'", "''")));
                    GeneralDB.DUpdate("Mailmark", "Orders", "[OrderID] = " + orderID.ToString(), "'Y'");
                }
                else
                {
                    Hlp.ProgressPercent = 100;
                    progressProcessed = "Y";
                    Hlp.ProgressPercentWebsite = 100;
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                    // Only keys that still begin with mmk_ are saved. The order items were copied
                    // with mmk_ removed, so these are keys added to the job after that copy.
                    foreach (Item item in job.Items)
                    {
                        if (item.Id.StartsWith("mmk_"))
                        {
                            GeneralDB.Processor_Order_Item_Save(orderID, item.Id, item.Value);
                        }
                    }

                    // The batch reference from the file becomes both the order reference and the
                    // job reference.
                    GeneralDB.Processor_Order_Item_Save(orderID, "orderRef", msj.MailmarkRecords.BatchReference);
                    GeneralDB.Processor_Order_Item_Save(orderID, "mmk_job_reference", msj.MailmarkRecords.BatchReference);
                    GeneralDB.Processor_Order_Item_Save(orderID, "mmk_product", msj.MailmarkRecords.Product);
                    GeneralDB.Processor_Order_Item_Save(orderID, "mmk_item_count", msj.MailmarkRecords.ItemCount.ToString());
                    GeneralDB.Processor_Order_Item_Save(orderID, "mmk_item_weight", msj.MailmarkRecords.Weight.ToString());
                    GeneralDB.Processor_Order_Item_Save(orderID, "mmk_format", msj.MailmarkRecords.Format);
                    GeneralDB.Processor_Order_Item_Save(orderID, "mmk_container_type", msj.MailmarkRecords.ContainerType);

                    // Marks stage B as complete and the J upload as not started, each stored as
                    // percent, comma, message.
                    GeneralDB.Processor_Order_Item_Save(orderID, "status_mailmark_b", "100,Mailmark B complete");
                    GeneralDB.Processor_Order_Item_Save(orderID, "status_mailmark_j", "0,Upload not started");

                    //processing accounts
                    string orderRef1 = "";
                    bool orderRef1Ok = false;

                    string orderRef2 = "";
                    bool orderRef2Ok = false;

                    string orderRef3 = "";
                    bool orderRef3Ok = false;

                    string orderRef4 = "";
                    bool orderRef4Ok = false;
                    try
                    {
                        // The order key decrypts to four |-separated parts, which are compared
                        // with OrderKey1 to OrderKey4. Fewer than four parts, or a decryption
                        // error, throws before any comparison; the exception is swallowed below
                        // and all flags stay false, so fees are charged.
                        string[] arrr = Encrypter.Decrypt(msj.MailmarkRecords.OrderKey).Split('|');
                        orderRef1 = arrr[0];
                        orderRef2 = arrr[1];
                        orderRef3 = arrr[2];
                        orderRef4 = arrr[3];


                        if (orderRef1 == msj.MailmarkRecords.OrderKey1) { orderRef1Ok = true; }
                        if (orderRef2 == msj.MailmarkRecords.OrderKey2) { orderRef2Ok = true; }
                        if (orderRef3 == msj.MailmarkRecords.OrderKey3) { orderRef3Ok = true; }
                        if (orderRef4 == msj.MailmarkRecords.OrderKey4) { orderRef4Ok = true; }

                        // When only the fourth part differs, it may instead equal the weight with
                        // its g characters removed followed by the item count; for example, weight
                        // 100g and count 250 give 100250.
                        if (orderRef1Ok & orderRef2Ok & orderRef3Ok & !orderRef4Ok)
                        {
                            string weight = job.GetItemValue("xml_import_weight-desc").Replace("g", "");
                            string count = job.GetItemValue("xml_import_item-count");

                            if (weight + count == orderRef4)
                            {
                                orderRef4Ok = true;
                            }
                        }
                    }
                    catch (Exception) { }

                    // When all four parts match, both fees are set to zero.
                    if (orderRef1Ok & orderRef2Ok & orderRef3Ok & orderRef4Ok)
                    {
                        GeneralDB.Processor_Order_Item_Save(orderID, "feeInvoice", "0");
                        GeneralDB.Processor_Order_Item_Save(orderID, "feePaypal", "0");
                    }
                    else
                    {
                        // Fee = items * price / unit, raised to the minimum price, then reduced by
                        // any active Discount % account. Example: 2000 items at 1.50 per 1000
                        // gives 3.00, raised to a minimum of 5.00, and 10% off gives 4.50;
                        // feeInvoice adds 5, giving 9.50.
                        double minimumPrice = Convert.ToDouble(GeneralDB.DLookup("MinimumPrice", "Products", "[ProductID] = " + order.ProductID));

                        double price = Convert.ToDouble(GeneralDB.DLookup("Price", "Products", "[ProductID] = " + order.ProductID)); //cost per unit
                        double per = Convert.ToDouble(GeneralDB.DLookup("Unit", "Products", "[ProductID] = " + order.ProductID));

                        double paypal = (msj.MailmarkRecords.ItemCount * price / per);
                        if (paypal < minimumPrice) { paypal = minimumPrice; }

                        string discount = GeneralDB.DLookup("AccountTypeValue", "CustomerAccounts", "[CustomerID] = " + order.CustomerID + " AND [AccountType] = 'Discount %' AND [Suspended] <> 'Y'");

                        if (Hlp.IsNumeric(discount))
                        {
                            double discountvalue = Convert.ToDouble(discount);
                            if (discountvalue > 0)
                            { paypal *= (100 - discountvalue) / 100; }
                        }

                        // An Account_MailmarkXMLToManifest item of Y also sets both fees to zero,
                        // whatever the calculation gave.
                        if (GeneralDB.DLookup("ValueText", "Order_Items", "[OrderID] = " + orderID + " AND [OrderKey] = " + "'Account_MailmarkXMLToManifest'") == "Y")
                        {
                            GeneralDB.Processor_Order_Item_Save(orderID, "feeInvoice", "0");
                            GeneralDB.Processor_Order_Item_Save(orderID, "feePaypal", "0");
                        }
                        else
                        {
                            // Both fees are rounded to two decimals and written with two decimals,
                            // so 4.5 is stored as 4.50.
                            GeneralDB.Processor_Order_Item_Save(orderID, "feePaypal", Math.Round(paypal, 2).ToString("0.00"));
                            GeneralDB.Processor_Order_Item_Save(orderID, "feeInvoice", Math.Round(paypal + 5, 2).ToString("0.00"));
                        }
                    }

                    

                    // Final state of the Orders row: process type C, item count, 90 percent, and
                    // processed and final both Y.
                    GeneralDB.DUpdate("Mailmark", "Orders", "[OrderID] = " + orderID.ToString(), "'Y'");
                    GeneralDB.DUpdate("ProcessingStatus", "Orders", "[OrderID] = " + orderID.ToString(), "'Stage 2 complete'");
                    GeneralDB.DUpdate("ProcessType", "Orders", "[OrderID] = " + orderID.ToString(), "'C'");
                    GeneralDB.DUpdate("ItemCount", "Orders", "[OrderID] = " + orderID.ToString(), msj.MailmarkRecords.ItemCount.ToString());
                    GeneralDB.DUpdate("PercentComplete", "Orders", "[OrderID] = " + orderID.ToString(), "90");
                    GeneralDB.DUpdate("Processed", "Orders", "[OrderID] = " + orderID.ToString(), "'Y'");
                    GeneralDB.DUpdate("FinalProcess", "Orders", "[OrderID] = " + orderID.ToString(), "'Y'");

                }

                double seconds = Hlp.GetSecondsBetweenTimes(startTime, DateTime.Now);
                setErrorWindow(string.Format("Order: {0} - Type: {1} - Time: {2}", orderID.ToString(), processType, seconds.ToString("N0")));
            }
            catch (System.Exception ex)
            {
                Hlp.SetProgressMessage("Error: " + ex.Message);
                writeLogError(txtStatus.Text);
            }

            timer2.Stop();
            txtStatus.Text = Hlp.ProgressMessage;
            Hlp.ProgressPercent = 100;
            statusBarUpdate();
            run = false;
        }

        /// <summary>
        /// Downloads the file named by order.Filename from the website's upload folder into the job
        /// folder, unless it is already there, and unpacks it with ZipUnzipManifestFile. The
        /// unpacked name is the local name without .zip, plus a dot and the type the unzip returns,
        /// and that type is also stored as import_file_type. Returns true only when the unpacked
        /// file exists; on an unzip failure it sets the website error state and clears Hlp's error
        /// values.
        /// </summary>
        private bool ImportManifestFile_GetFile(ProcessorOrder order, Parameter job)
        {
            bool fileOK = false;

            Hlp.CreateFolder(resultFilesFolder);

            string ftptopfolder = cboWebsiteUrl.Text + "/upload_wnshgeyk/";

            string filename = order.Filename;
            string localfile = resultFilesFolder + "\\" + filename;


            if (!Hlp.FileExists(localfile))
            {
                Hlp.DownloadWebFile(ftptopfolder + filename, localfile, true);
            }


            if (Hlp.FileExists(localfile))
            {
                string localfile_out = localfile.Replace(".zip", "");
                Response myResponse = Hlp.ZipUnzipManifestFile(localfile, localfile_out);
                if (myResponse.Success)
                {
                    localfile_out = localfile_out + "." + myResponse.ReturnedString;
                    if (Hlp.FileExists(localfile_out))
                    {
                        job.SetItemValue("result_files_folder", resultFilesFolder);
                        job.SetItemValue("data_file_name", localfile_out);
                        job.SetItemValue("import_file_type", myResponse.ReturnedString);
                        fileOK = true;
                    }
                }
                else
                {
                    if (myResponse.Message != "")
                    {
                        Hlp.SetProgressMessage(myResponse.Message);
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: something went wrong. please try again";
                        Hlp.DoEvents();
                    }
                    else
                    {
                        Hlp.SetProgressMessage("Error: Problem opening the uploaded file");
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: Problem opening the job file";
                        Hlp.DoEvents();
                    }
                    Hlp.ErrorCode = 0;
                    Hlp.ErrorMessage = "";
                }
            }

            return fileOK;
        }

        /// <summary>
        /// Zips {order}_item_data.csv, if the import produced it, and uploads the zip to the
        /// order's _M_ download folder through the service. Exceptions are caught and dropped, so a
        /// failed upload does not change the outcome of the job.
        /// </summary>
        private void ImportManifestFile_UploadFiles(ProcessorOrder order, Parameter job)
        {
            if (Hlp.FolderExists(resultFilesFolder))
            {
                try
                {
                    string downloadFtpPath = Hlp.MsoWS.Path_Download;

                    string downloadFtpPathJob = string.Format("{0}\\{1}_M_{2}",
                    downloadFtpPath,
                    order.OrderID.ToString("0000000"),
                    order.Download);

                    string filename = string.Format("{0}_item_data.csv",
                        order.OrderID.ToString("0000000"));

                    string filename_zip = string.Format("{0}_item_data.zip",
                        order.OrderID.ToString("0000000"));

                    if (Hlp.FileExists(resultFilesFolder + "\\" + filename))
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\" + filename_zip, resultFilesFolder + "\\" + filename, filename);
                        Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\" + filename_zip, filename_zip, downloadFtpPathJob);
                    }
                }
                catch (Exception ee)
                {
                    string eee = ee.Message;
                }
            }
        }

        #endregion Processor Import Manifest File
        #region Processor Barcodes

        /// <summary>
        /// Runs service 850 through ProcessBarcodes: it imports the order's data, exports barcode
        /// images twice (first with true, then with false) and uploads only when both exports
        /// succeed. On success it calls Calculate_Fee with the record count and marks the order
        /// Stage 2 complete at 90 percent. On any failure it writes 0 percent, processed E and the
        /// message into the Orders row.
        /// </summary>
        private void Barcodes_Job(ProcessorOrder order, ProcessorCustomer customer)
        {
            run = true;

            try
            {
                this.timer2.Start();
                Hlp.ProgressPercent = 1;
                statusBarUpdate();
                DateTime startTime = DateTime.Now;

                playSound(@"c:\Windows\Media\chimes.wav");

                ProcessBarcodes myJob = new ProcessBarcodes();
                myJob.JobID = order.OrderID.ToString("0000000");

                Hlp.ProgressPercentWebsite = 1;
                Hlp.ProgressMessageWebsite = "Barcode processing initiated";
                Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                resultFilesFolder = resultFilesFolder + "\\" + myJob.JobID;
                myJob.FolderResult = resultFilesFolder;

                Parameter job = new Parameter();

                myJob.Order = order;
                myJob.Job = job;
                // When RunImport fails, the generic error state is set and the export steps are
                // skipped.
                if (myJob.RunImport().Success)
                {
                    Hlp.ProgressPercentWebsite = 2;
                    Hlp.ProgressMessageWebsite = "Mailmark processing started";
                    Hlp.DoEvents();

                    foreach (Item item in order.Items)
                    {
                        // Items are copied under their own IDs, with no prefix removed.
                        myJob.Job.SetItemValue(item.Id, item.Value);
                    }
                    Hlp.DoEvents();
                    // Both exports always run, because each result is taken separately before they
                    // are combined.
                    bool resultpdf = myJob.ExportBarcodeImages(true).Success;
                    Hlp.DoEvents();
                    bool resulthtml = myJob.ExportBarcodeImages(false).Success;
                   
                    Hlp.DoEvents();

                    if (resultpdf & resulthtml) { myJob.UploadFiles(); }
                    else 
                    {
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = Hlp.ErrorMessage;

                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                        run = false;
                    }
                }
                else
                {
                    Hlp.ProgressPercentWebsite = -1;
                    Hlp.ProgressMessageWebsite = "Error: something went wrong. please try again";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                }

                if (Hlp.ProgressPercentWebsite < 0)
                {
                    GeneralDB.DUpdate("PercentComplete", "Orders", "[OrderID] = " + orderID.ToString(), "0");
                    GeneralDB.DUpdate("Processed", "Orders", "[OrderID] = " + orderID.ToString(), "'E'");
                    GeneralDB.DUpdate("ProcessingStatus", "Orders", "[OrderID] = " + orderID.ToString(), string.Format("'{0}'", (Hlp.ProgressMessageWebsite ?? "").Replace("'", "''")));
                }
                else
                {
                    Hlp.ProgressPercent = 100;
                    progressProcessed = "Y";
                    Hlp.ProgressPercentWebsite = 100;
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                    // Calculate_Fee on the service is given the number of records the job holds.
                    Hlp.MsoWS.Calculate_Fee(orderID, myJob.Records.Count);

                    GeneralDB.DUpdate("ProcessingStatus", "Orders", "[OrderID] = " + orderID.ToString(), "'Stage 2 complete'");
                    GeneralDB.DUpdate("PercentComplete", "Orders", "[OrderID] = " + orderID.ToString(), "90");
                    GeneralDB.DUpdate("Processed", "Orders", "[OrderID] = " + orderID.ToString(), "'Y'");
                    GeneralDB.DUpdate("FinalProcess", "Orders", "[OrderID] = " + orderID.ToString(), "'Y'");
                }

                double seconds = Hlp.GetSecondsBetweenTimes(startTime, DateTime.Now);
                setErrorWindow(string.Format("Order: {0} - Type: {1} - Time: {2}", orderID.ToString(), processType, seconds.ToString("N0")));
            }
            catch (System.Exception ex)
            {
                Hlp.SetProgressMessage("Error: " + ex.Message);
                writeLogError(txtStatus.Text);
            }

            timer2.Stop();
            txtStatus.Text = Hlp.ProgressMessage;
            Hlp.ProgressPercent = 100;
            statusBarUpdate();
            run = false;
        }

        #endregion Processor Barcodes

        #region Processor Mailsort Common

        /// <summary>
        /// Adds every file that sits directly in mailsortFolder, without subfolders, to
        /// resultfiles.zip in the job folder under its plain file name. Does nothing when the
        /// folder is missing.
        /// </summary>
        private void ZipMailsortFiles()
        {
            if (Hlp.FolderExists(mailsortFolder))
            {
                foreach (string file in System.IO.Directory.GetFiles(mailsortFolder))
                {
                    string filename = System.IO.Path.GetFileName(file);
                    Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles.zip", file, filename);
                }
            }
        }

        /// <summary>
        /// Builds resultfiles_sample.zip from the mailsort folder. The samples and report_cpr.htm
        /// always go in, the not-matched and post-towns files only when asked for, and the cages
        /// and three DPS CSVs whenever they are present; files with any other name are left out.
        /// </summary>
        private void ZipMailsortSampleFiles(bool includeNotMatched, bool includePostTownsMatched)
        {
            if (Hlp.FolderExists(mailsortFolder))
            {
                foreach (string file in System.IO.Directory.GetFiles(mailsortFolder))
                {
                    string filename = System.IO.Path.GetFileName(file);
                    if (filename == "addresses_sample.csv" | filename == "ukmail_addresses_sample.csv" | filename == "report_cpr.htm")
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles_sample.zip", file, filename);
                    }
                    else if (includeNotMatched && filename == "addresses_not_matched.csv")
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles_sample.zip", file, filename);
                    }
                    else if (includePostTownsMatched && filename == "addresses_post_towns_matched.csv")
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles_sample.zip", file, filename);
                    }


                    if (filename == "cages.csv")
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles_sample.zip", file, filename);
                    }
                    if (filename == "dps_allocated.csv")
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles_sample.zip", file, filename);
                    }
                    if (filename == "dps_default.csv")
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles_sample.zip", file, filename);
                    }
                    if (filename == "dps_none.csv")
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\resultfiles_sample.zip", file, filename);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the full results to the order's {order}_R_{Download} folder. The two HTML reports
        /// and job.xml go through the service. The containers, selections and result zips are first
        /// copied locally under the Path_Download database parameter, and a zip is uploaded through
        /// the service only when that copy returns false. Nothing is sent when mailsortFolder is
        /// missing.
        /// </summary>
        private void UploadFiles(ProcessorOrder order)
        {
            if (Hlp.FolderExists(mailsortFolder))
            {
                string downloadFtpPath = Hlp.MsoWS.Path_Download;
                string downloadFtpPathJob = string.Format("{0}\\{1}_R_{2}", downloadFtpPath, order.OrderID.ToString("0000000"), order.Download);


                string downloadFilesPath = GeneralDB.GetParameter("Path_Download");
                string downloadFilesPathJob = downloadFilesPath + "\\" + order.OrderID.ToString("0000000") + "_R_" + order.Download;



                Hlp.MsoWS.Processor_UploadFile(mailsortFolder + "\\report_cpr.htm", order.OrderID.ToString("0000000") + "_report_cpr.htm", downloadFtpPathJob);
                Hlp.MsoWS.Processor_UploadFile(mailsortFolder + "\\report_line_listing.htm", order.OrderID.ToString("0000000") + "_report_line_listing.htm", downloadFtpPathJob);
                Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\job.xml", order.OrderID.ToString("0000000") + "_job.xml", downloadFtpPathJob);


                if (!Hlp.UploadFileLocal(resultFilesFolder + "\\containers.zip", downloadFilesPathJob + "\\" + order.OrderID.ToString("0000000") + "_containers.zip"))
                {
                    Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\containers.zip", order.OrderID.ToString("0000000") + "_containers.zip", downloadFtpPathJob);
                }
                if (!Hlp.UploadFileLocal(resultFilesFolder + "\\selections.zip", downloadFilesPathJob + "\\" + order.OrderID.ToString("0000000") + "_selections.zip"))
                {
                    Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\selections.zip", order.OrderID.ToString("0000000") + "_selections.zip", downloadFtpPathJob);
                }

                if (!Hlp.UploadFileLocal(resultFilesFolder + "\\resultfiles.zip", downloadFilesPathJob + "\\" + order.OrderID.ToString("0000000") + "_resultfiles.zip"))
                {
                    Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\resultfiles.zip", order.OrderID.ToString("0000000") + "_resultfiles.zip", downloadFtpPathJob);
                }
            }
        }

        /// <summary>
        /// Uploads report_cpr.htm and resultfiles_sample.zip to the order's {order}_P_{PickupID}
        /// folder; the M routines call it before the full results go out.
        /// </summary>
        private void UploadSampleFiles(ProcessorOrder order)
        {
            if (Hlp.FolderExists(mailsortFolder))
            {
                string downloadFtpPath = Hlp.MsoWS.Path_Download;
                string downloadFtpPathJob = string.Format("{0}\\{1}_P_{2}", downloadFtpPath, order.OrderID.ToString("0000000"), order.PickupID);

                Hlp.MsoWS.Processor_UploadFile(mailsortFolder + "\\report_cpr.htm", @"report_cpr.htm", downloadFtpPathJob);


                Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\resultfiles_sample.zip", @"resultfiles_sample.zip", downloadFtpPathJob);
            }
        }

        /// <summary>
        /// Only when BarcodeOption is Mailmark: zips and uploads the address sample and the full
        /// address file to the order's _M_ folder, using the addresses_ files when present and the
        /// ukmail_ versions otherwise, and uploads job.xml. The full address zip first tries a
        /// local copy and falls back to a service upload.
        /// </summary>
        private void UploadFiles_Mailmark(ProcessorOrder order)
        {
            if (Hlp.FolderExists(mailsortFolder) && order.Service.BarcodeOption == "Mailmark")
            {
                string downloadFtpPath = Hlp.MsoWS.Path_Download;
                string downloadFtpPathJob = string.Format("{0}\\{1}_M_{2}", downloadFtpPath, order.OrderID.ToString("0000000"), order.Download);


                if (Hlp.FileExists(mailsortFolder + "\\addresses_sample.csv"))
                {
                    Hlp.ZipAddToZipFile(resultFilesFolder + "\\addresses_sample.zip", mailsortFolder + "\\addresses_sample.csv", "addresses_sample.csv");
                    Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\addresses_sample.zip", "addresses_sample.zip", downloadFtpPathJob);
                }
                else if (Hlp.FileExists(mailsortFolder + "\\ukmail_addresses_sample.csv"))
                {
                    Hlp.ZipAddToZipFile(resultFilesFolder + "\\ukmail_addresses_sample.zip", mailsortFolder + "\\ukmail_addresses_sample.csv", "ukmail_addresses_sample.csv");
                    Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\ukmail_addresses_sample.zip", "ukmail_addresses_sample.zip", downloadFtpPathJob);
                }

                if (Hlp.FileExists(mailsortFolder + "\\addresses.csv"))
                {
                    Hlp.ZipAddToZipFile(resultFilesFolder + "\\addresses.zip", mailsortFolder + "\\addresses.csv", "addresses.csv");

                    if (!Hlp.UploadFileLocal(resultFilesFolder + "\\addresses.zip", downloadFtpPathJob + "\\addresses.zip"))
                    {
                        Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\addresses.zip", "addresses.zip", downloadFtpPathJob);
                    }
                }
                else if (Hlp.FileExists(mailsortFolder + "\\ukmail_addresses.csv"))
                {
                    Hlp.ZipAddToZipFile(resultFilesFolder + "\\ukmail_addresses.zip", mailsortFolder + "\\ukmail_addresses.csv", "ukmail_addresses.csv");

                    if (!Hlp.UploadFileLocal(resultFilesFolder + "\\addresses.zip", downloadFtpPathJob + "\\addresses.zip"))
                    {
                        Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\ukmail_addresses.zip", "ukmail_addresses.zip", downloadFtpPathJob);
                    }
                }

                Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\job.xml", order.OrderID.ToString("0000000") + "_job.xml", downloadFtpPathJob);
            }
        }

        /// <summary>
        /// Zips and uploads the mailmark address file and the item data to the order's _M_ folder,
        /// moving the website percent from 92 to 96. When a Barcodes folder exists it also zips
        /// that folder and sends it by FTP to the matching folder under Hlp.FolderIxleLix.
        /// Exceptions are swallowed.
        /// </summary>
        private void UploadFiles_Mailmark_BXX(ProcessorOrder order)
        {
            if (Hlp.FolderExists(resultFilesFolder))
            {
                try
                {
                    string downloadFtpPath = Hlp.MsoWS.Path_Download;
                    string downloadFtpPathJob = string.Format("{0}\\{1}_M_{2}",
                    downloadFtpPath,
                    order.OrderID.ToString("0000000"),
                    order.Download);

                    string filename = string.Format("{0}_addresses_mailmark",
                        order.OrderID.ToString("0000000"));

                    Hlp.ProgressMessageWebsite = "Finalising download files";
                    Hlp.ProgressPercentWebsite = 92;
                    Hlp.DoEvents();

                    Hlp.ZipAddToZipFile(resultFilesFolder + "\\" + filename + ".zip", resultFilesFolder + "\\" + filename + ".csv", filename + ".csv");
                    Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\" + filename + ".zip", filename + ".zip", downloadFtpPathJob);

                    Hlp.ProgressPercentWebsite = 93;
                    Hlp.DoEvents();


                    filename = string.Format("{0}_item_data",
                        order.OrderID.ToString("0000000"));

                    Hlp.ZipAddToZipFile(resultFilesFolder + "\\" + filename + ".zip", resultFilesFolder + "\\" + filename + ".csv", filename + ".csv");
                    Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\" + filename + ".zip", filename + ".zip", downloadFtpPathJob);

                    Hlp.ProgressPercentWebsite = 94;
                    Hlp.DoEvents();
                    if (Hlp.FolderExists(resultFilesFolder + "\\Barcodes"))
                    {
                        filename = string.Format("{0}_barcode_images",
                            order.OrderID.ToString("0000000"));
                        Hlp.ZipFolder(resultFilesFolder + "\\" + filename + ".zip", resultFilesFolder + "\\Barcodes");

                        Hlp.ProgressPercentWebsite = 96;
                        Hlp.DoEvents();

                        downloadFtpPath = Hlp.FolderIxleLix + "/download";
                        downloadFtpPathJob = string.Format("{0}/{1}_M_{2}",
                        downloadFtpPath,
                        order.OrderID.ToString("0000000"),
                        order.Download);
                        Hlp.UploadFtp(resultFilesFolder + "\\" + filename + ".zip", downloadFtpPathJob + "/" + filename + ".zip");
                    }
                }
                catch (Exception ee)
                {
                    string eee = ee.Message;
                }
            }
        }

        /// <summary>
        /// Runs a type B order. With New Thread checked, it starts a Processor_MMK_B dialog on a
        /// separate thread and returns at once. Otherwise it downloads the CSV, copies the order
        /// items with mmk_ removed, maps the container type and runs stage B_1 and then, only if
        /// B_1 succeeds, stage B_2, uploading each stage's files. It then reports the outcome
        /// together with the supply chain and finish item IDs.
        /// </summary>
        private void runJob_Mailmark_B(ProcessorOrder order, ProcessorCustomer customer)
        {
            run = true;

            try
            {
                DateTime startTime = DateTime.Now;
                Hlp.ProgressPercent = 1;
                statusBarUpdate();

                if (chkNewThread.Checked)
                {
                    // A new Thread is a foreground thread by default, so it keeps the application
                    // alive until the dialog closes; ShowDialog runs its own message loop on that
                    // thread.
                    Thread t = new Thread(() =>
                    {
                        Processor_MMK_B myJob = new Processor_MMK_B(order, customer);
                        myJob.ShowDialog();
                    });
                    t.Start();

                    // On this path the local status shows 100, and the duration covers only
                    // starting the thread, not the job.
                    txtStatus.Text = Hlp.ProgressMessage;
                    Hlp.ProgressPercent = 100;
                    statusBarUpdate();
                    double seconds = Hlp.GetSecondsBetweenTimes(startTime, DateTime.Now);
                    setErrorWindow(string.Format("Order: {0} - Type: {1} - Time: {2}", orderID.ToString(), processType, seconds.ToString("N0")));
                    run = false;
                    return;
                }
                else
                {
                    this.timer2.Start();
                    playSound(@"c:\Windows\Media\chimes.wav");

                    MailmarkProcessing msj = new MailmarkProcessing();
                    msj.JobID = order.OrderID.ToString("0000000");

                    Hlp.ProgressPercentWebsite = 1;
                    Hlp.ProgressMessageWebsite = "Mailmark processing initiated";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                    resultFilesFolder = resultFilesFolder + "\\" + msj.JobID;
                    msj.ResultFilesFolder = resultFilesFolder;
                    mailsortFolder = resultFilesFolder + "\\" + "mailmark";
                    msj.MailmarkFilesFolder = mailsortFolder;

                    long finishItemId = 0;
                    long supplyChainId = 0;

                    Parameter job = new Parameter();
                    // The group and name label this job as Mailmark with the seven-digit job ID.
                    job.Group = "Mailmark";
                    job.Name = msj.JobID;
                    if (GetCSVFile_Mailmark_B(order, job))
                    {
                        Hlp.ProgressPercentWebsite = 2;
                        Hlp.ProgressMessageWebsite = "Mailmark processing started";
                        Hlp.DoEvents();

                        foreach (Item item in order.Items)
                        {
                            job.SetItemValue(item.Id.Replace("mmk_", ""), item.Value);
                        }

                        // The container order item maps Bags to BAG and Trays to TRAY; any other
                        // value leaves container_type as copied from the items.
                        string container = GeneralDB.DLookup("ValueText", "Order_Items", "[OrderID] = " + order.OrderID + " AND [OrderKey] = 'container'");
                        if (container == "Bags")
                        { job.SetItemValue("container_type", "BAG"); }
                        else if (container == "Trays")
                        { job.SetItemValue("container_type", "TRAY"); }

                        msj.Job = job;
                        Hlp.DoEvents();
                        
                        // Both flags default to N and are passed to the stages to choose their
                        // extra outputs.
                        bool result1_pass_set =  (job.GetItemValue("produce_barcode_images", "N") == "Y" ? true : false);
                        bool result2_pass_set = (job.GetItemValue("produce_labels", "N") == "Y" ? true : false);
                        // Stage 2 and its upload run only when stage 1 returned true.
                        if (msj.Execute_Mailmark_B_1(result1_pass_set))
                        {
                            UploadFiles_Mailmark_B_1(order);
                            
                            if (msj.Execute_Mailmark_B_2(result1_pass_set, result2_pass_set))
                            {
                                UploadFiles_Mailmark_B_2(order);
                            }
                        }

                        // The IDs are read even when a stage failed; Convert.ToInt64 throws on a
                        // non-numeric supply chain ID.
                        finishItemId = msj.FinishItemID;
                        supplyChainId = Convert.ToInt64(msj.SupplyChainID);
                    }
                    else
                    {
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: something went wrong. please try again";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                    }

                    // Unless something set a negative percent, the outcome is reported as 100 with
                    // the message Mailmark B complete.
                    if (Hlp.ProgressPercentWebsite >= 0) { Hlp.ProgressPercentWebsite = 100; Hlp.ProgressMessageWebsite = "Mailmark B complete"; Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite); }

                    Hlp.MsoWS.Processor_UpdateStatus_Mailmark_B(orderID, Hlp.ProgressPercentWebsite, Hlp.ProgressMessageWebsite, supplyChainId, finishItemId);

                    double seconds = Hlp.GetSecondsBetweenTimes(startTime, DateTime.Now);
                    setErrorWindow(string.Format("Order: {0} - Type: {1} - Time: {2}", orderID.ToString(), processType, seconds.ToString("N0")));
                }
            }
            catch (System.Exception ex)
            {
                Hlp.SetProgressMessage("Error: " + ex.Message);
                writeLogError(txtStatus.Text);
            }

            timer2.Stop();
            txtStatus.Text = Hlp.ProgressMessage;
            Hlp.ProgressPercent = 100;
            statusBarUpdate();
            run = false;
        }

        /// <summary>
        /// Downloads the order's CSV zip from its _M_ download folder unless it is already present,
        /// trying order.Filename first and then ukmail_ plus that name. It unzips the file to the
        /// same name with .csv and records the folder and file in job. A website address containing
        /// localhost is replaced by a fixed server address for the download.
        /// </summary>
        private bool GetCSVFile_Mailmark_B(ProcessorOrder order, Parameter job)
        {
            bool fileOK = false;
            // The job folder is created if missing; a download already there is kept.
            Hlp.CreateFolder(resultFilesFolder);

            string downloadUrl = cboWebsiteUrl.Text + "/download/";

            if (downloadUrl.Contains("http://localhost"))
            {
                downloadUrl = "http://v2017.sortportal.example/download/";
            }
            
            downloadUrl += string.Format("{0}_M_{1}/",
                order.OrderID.ToString("0000000"),
                order.Download);

            string filename = order.Filename;
            string localfile = resultFilesFolder + "\\" + filename;
            if (!Hlp.FileExists(localfile))
            {
                Hlp.DownloadWebFile(downloadUrl + filename, localfile, true);
            }
            if (!Hlp.FileExists(localfile))
            {
                //just in case file is called ukmail_
                filename = "ukmail_" + order.Filename;
                localfile = resultFilesFolder + "\\" + filename;
                if (!Hlp.FileExists(localfile))
                {
                    Hlp.DownloadWebFile(downloadUrl + filename, localfile, true);
                }
            }
            if (Hlp.FileExists(localfile))
            {
                string localfile_unzip = localfile.Replace(".zip", ".csv");
                Response myResponse = Hlp.ZipUnzipCSVFile(localfile, localfile_unzip);
                if (myResponse.Success)
                {
                    if (Hlp.FileExists(localfile_unzip))
                    {
                        job.SetItemValue("result_files_folder", resultFilesFolder);
                        job.SetItemValue("data_file_name", localfile_unzip);
                        fileOK = true;
                    }
                }
                else
                {
                    if (myResponse.Message != "")
                    {
                        Hlp.SetProgressMessage(myResponse.Message);
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: something went wrong. please try again";
                        Hlp.DoEvents();
                    }
                    else
                    {
                        Hlp.SetProgressMessage("Error: Problem opening the uploaded file");
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: Problem opening the job file";
                        Hlp.DoEvents();
                    }
                    Hlp.ErrorCode = 0;
                    Hlp.ErrorMessage = "";
                }
            }
            return fileOK;
        }

        /// <summary>
        /// Builds {order}_mailmark_files.zip from the address CSV plus a copy of
        /// emanifest_{order}.xml renamed {order}_emanifest.xml, and {order}_item_data.zip from the
        /// item data CSV. Each zip is deleted locally first, any copy in the service's _M_ folder
        /// is deleted, and the new zip is copied with UploadFileLocal to the matching folder under
        /// Hlp.FolderIxleLix. The website percent moves from 8 to 10, and exceptions are swallowed.
        /// </summary>
        private void UploadFiles_Mailmark_B_1(ProcessorOrder order)
        {
            if (Hlp.FolderExists(resultFilesFolder))
            {
                try
                {
                    string downloadFtpPath = Hlp.MsoWS.Path_Download;
                    string downloadFtpPathJob = string.Format("{0}\\{1}_M_{2}",
                    downloadFtpPath,
                    order.OrderID.ToString("0000000"),
                    order.Download);

                    string filename = string.Format("{0}_addresses_mailmark",
                        order.OrderID.ToString("0000000"));

                    string filename2 = string.Format("{0}_mailmark_files",
                        order.OrderID.ToString("0000000"));

                    string ftpResultFolder = Hlp.FolderIxleLix + "/download";
                    string ftpJobFolder = string.Format("{0}/{1}_M_{2}",
                    ftpResultFolder,
                    order.OrderID.ToString("0000000"),
                    order.Download);










                    Hlp.ProgressPercentWebsite = 8;
                    Hlp.ProgressMessageWebsite = "Finalising Mailmark Address File";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                    Hlp.DeleteFile(resultFilesFolder + "\\" + filename2 + ".zip");
                    Hlp.ZipAddToZipFile(resultFilesFolder + "\\" + filename2 + ".zip", resultFilesFolder + "\\" + filename + ".csv", filename + ".csv");

                    filename = string.Format("emanifest_{0}",
                        order.OrderID.ToString("0000000"));
                    string filename_emanifest = string.Format("{0}_emanifest",
                        order.OrderID.ToString("0000000"));

                    // The copy gives the manifest the order-first name used inside the zip.
                    Hlp.CopyFile(resultFilesFolder + "\\" + filename + ".xml", resultFilesFolder + "\\" + filename_emanifest + ".xml");
                    filename = filename_emanifest;
                    Hlp.ZipAddToZipFile(resultFilesFolder + "\\" + filename2 + ".zip", resultFilesFolder + "\\" + filename + ".xml", filename + ".xml");



                    // The service path, with backslashes, is used to check and delete; the
                    // FolderIxleLix path, with forward slashes, is used to write.
                    if (Hlp.MsoWS.FileExists(downloadFtpPathJob + "\\" + filename2 + ".zip"))
                    {
                        Hlp.MsoWS.FileDelete(downloadFtpPathJob + "\\" + filename2 + ".zip");
                    }
                    Hlp.UploadFileLocal(resultFilesFolder + "\\" + filename2 + ".zip", ftpJobFolder + "/" + filename2 + ".zip");



                    // The item data zip is rebuilt and replaced in the same way.
                    filename = string.Format("{0}_item_data",
                        order.OrderID.ToString("0000000"));
                    Hlp.DeleteFile(resultFilesFolder + "\\" + filename + ".zip");
                    Hlp.ZipAddToZipFile(resultFilesFolder + "\\" + filename + ".zip", resultFilesFolder + "\\" + filename + ".csv", filename + ".csv");

                    if (Hlp.MsoWS.FileExists(downloadFtpPathJob + "\\" + filename + ".zip"))
                    {
                        Hlp.MsoWS.FileDelete(downloadFtpPathJob + "\\" + filename + ".zip");
                    }
                    Hlp.UploadFileLocal(resultFilesFolder + "\\" + filename + ".zip", ftpJobFolder + "/" + filename + ".zip");




                    Hlp.ProgressPercentWebsite = 10;
                    Hlp.ProgressMessageWebsite = "Finalised Mailmark Address File";
                    Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                }
                catch (Exception ee)
                {
                    string eee = ee.Message;
                }
            }
        }

        /// <summary>
        /// When stage 2 produced a Barcodes folder, this packs labels.pdf as {order}_labels.pdf in
        /// {order}_labels.zip and the whole Barcodes folder as {order}_barcode_images.zip. Any
        /// copies in the order's _M_ folder are replaced, and the website percent moves from 92 to
        /// 99. Without that folder nothing is uploaded.
        /// </summary>
        private void UploadFiles_Mailmark_B_2(ProcessorOrder order)
        {
            if (Hlp.FolderExists(resultFilesFolder))
            {
                try
                {
                    string downloadFtpPath = Hlp.MsoWS.Path_Download;
                    string downloadFtpPathJob = string.Format("{0}\\{1}_M_{2}",
                    downloadFtpPath,
                    order.OrderID.ToString("0000000"),
                    order.Download);

                    string filename = string.Format("{0}_addresses_mailmark",
                        order.OrderID.ToString("0000000"));

                    string ftpResultFolder = Hlp.FolderIxleLix + "/download";
                    string ftpJobFolder = string.Format("{0}/{1}_M_{2}",
                    ftpResultFolder,
                    order.OrderID.ToString("0000000"),
                    order.Download);

                    if (Hlp.FolderExists(resultFilesFolder + "\\Barcodes"))
                    {
                        Hlp.ProgressPercentWebsite = 92;
                        Hlp.ProgressMessageWebsite = "Preparing Mailmark Labels File";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                        filename = string.Format("{0}_labels",
                            order.OrderID.ToString("0000000"));
                        Hlp.DeleteFile(resultFilesFolder + "\\" + filename + ".zip");
                        // labels.pdf from the job folder goes into the zip under the order-first
                        // name.
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\" + filename + ".zip", resultFilesFolder + "\\labels.pdf", filename + ".pdf");

                        Hlp.ProgressPercentWebsite = 93;
                        Hlp.ProgressMessageWebsite = "Finalising Mailmark Labels File";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                        if (Hlp.MsoWS.FileExists(downloadFtpPathJob + "\\" + filename + ".zip"))
                        {
                            Hlp.MsoWS.FileDelete(downloadFtpPathJob + "\\" + filename + ".zip");
                        }
                        Hlp.UploadFileLocal(resultFilesFolder + "\\" + filename + ".zip", ftpJobFolder + "/" + filename + ".zip");



                        Hlp.ProgressPercentWebsite = 95;
                        Hlp.ProgressMessageWebsite = "Preparing Mailmark Barcode Images File";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                        filename = string.Format("{0}_barcode_images",
                            order.OrderID.ToString("0000000"));
                        Hlp.DeleteFile(resultFilesFolder + "\\" + filename + ".zip");
                        // ZipFolder packs the whole Barcodes folder into one zip.
                        Hlp.ZipFolder(resultFilesFolder + "\\" + filename + ".zip", resultFilesFolder + "\\Barcodes");

                        Hlp.ProgressPercentWebsite = 96;
                        Hlp.ProgressMessageWebsite = "Finalising Mailmark Barcode Images File";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                        if (Hlp.MsoWS.FileExists(downloadFtpPathJob + "\\" + filename + ".zip"))
                        {
                            Hlp.MsoWS.FileDelete(downloadFtpPathJob + "\\" + filename + ".zip");
                        }
                        Hlp.UploadFileLocal(resultFilesFolder + "\\" + filename + ".zip", ftpJobFolder + "/" + filename + ".zip");




                        Hlp.ProgressPercentWebsite = 99;
                        Hlp.ProgressMessageWebsite = "Finalised Mailmark Job Files";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                    }
                }
                catch (Exception ee)
                {
                    string eee = ee.Message;
                }
            }
        }

        /// <summary>
        /// Zips and uploads dps_return.csv and dps_return_v2.csv, each only if it is present in
        /// mailsortFolder, to the order's {order}_R_{PickupID} folder.
        /// </summary>
        private void UploadFiles_DPS(ProcessorOrder order)
        {
            if (Hlp.FolderExists(resultFilesFolder))
            {
                try
                {
                    string downloadFtpPath = Hlp.MsoWS.Path_Download;
                    string downloadFtpPathJob = string.Format("{0}\\{1}_R_{2}",
                    downloadFtpPath,
                    order.OrderID.ToString("0000000"),
                    order.PickupID);

                    if (Hlp.FileExists(mailsortFolder + "\\dps_return.csv"))
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\dps_return.zip", mailsortFolder + "\\dps_return.csv", "dps_return.csv");
                        Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\dps_return.zip", "dps_return.zip", downloadFtpPathJob);
                    }
                    if (Hlp.FileExists(mailsortFolder + "\\dps_return_v2.csv"))
                    {
                        Hlp.ZipAddToZipFile(resultFilesFolder + "\\dps_return_v2.zip", mailsortFolder + "\\dps_return_v2.csv", "dps_return_v2.csv");
                        Hlp.MsoWS.Processor_UploadFile(resultFilesFolder + "\\dps_return_v2.zip", "dps_return_v2.zip", downloadFtpPathJob);
                    }
                }
                catch (Exception ee)
                {
                    string eee = ee.Message;
                }
            }
        }

        /// <summary>
        /// Zips the Barcodes folder into barcode_response.zip, removes any copy in the order's _R_
        /// folder on the service and sends the new one by FTP under Hlp.FolderIxleLix, setting the
        /// website percent to 75, then 78, then 88.
        /// </summary>
        private void UploadFiles_BarcodeImages(ProcessorOrder order)
        {
            if (Hlp.FolderExists(resultFilesFolder))
            {
                try
                {
                    string downloadFtpPath = Hlp.MsoWS.Path_Download;
                    string downloadFtpPathJob = string.Format("{0}\\{1}_R_{2}",
                    downloadFtpPath,
                    order.OrderID.ToString("0000000"),
                    order.PickupID);

                    string filename = string.Format("barcode_response");
                    string ftpResultFolder = Hlp.FolderIxleLix + "/download";
                    string ftpJobFolder = string.Format("{0}/{1}_R_{2}",
                    ftpResultFolder,
                    order.OrderID.ToString("0000000"),
                    order.PickupID);
                    if (Hlp.FolderExists(resultFilesFolder + "\\Barcodes"))
                    {
                        Hlp.ProgressPercentWebsite = 75;
                        Hlp.ProgressMessageWebsite = "Preparing Barcode Images Files";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                        Hlp.DeleteFile(resultFilesFolder + "\\" + filename + ".zip");
                        Hlp.ZipFolder(resultFilesFolder + "\\" + filename + ".zip", resultFilesFolder + "\\Barcodes");

                        Hlp.ProgressPercentWebsite = 78;
                        Hlp.ProgressMessageWebsite = "Finalising Barcode Images Files";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);

                        if (Hlp.MsoWS.FileExists(downloadFtpPathJob + "\\" + filename + ".zip"))
                        {
                            Hlp.MsoWS.FileDelete(downloadFtpPathJob + "\\" + filename + ".zip");
                        }
                        Hlp.UploadFtp(resultFilesFolder + "\\" + filename + ".zip", ftpJobFolder + "/" + filename + ".zip");

                        Hlp.ProgressPercentWebsite = 88;
                        Hlp.ProgressMessageWebsite = "Finalised Barcode Images Files";
                        Hlp.SetProgressMessage(Hlp.ProgressMessageWebsite);
                    }
                }
                catch (Exception ee)
                {
                    string eee = ee.Message;
                }
            }
        }







        #endregion Processor Mailsort Common

        #region Processor Get Jobs

        /// <summary>
        /// Deletes and recreates the job folder, so every run starts empty, then downloads
        /// {order}_{PickupID}.zip from the website's upload folder and unzips it to the same name
        /// with .csv. Returns true only when the CSV exists. Unzip errors are shown, but unlike the
        /// other fetchers this one leaves the website percent alone.
        /// </summary>
        private bool GetCSVFile_Mailsort(ProcessorOrder order, Parameter job)
        {
            bool fileOK = false;

            Hlp.DeleteFolder(resultFilesFolder);
            Hlp.CreateFolder(resultFilesFolder);

            string downloadUrl = cboWebsiteUrl.Text + "/upload_wnshgeyk/";

            // A website address containing localhost is replaced by a fixed server address for the
            // download.
            if (downloadUrl.Contains("http://localhost"))
            {
                downloadUrl = "http://v2017.sortportal.example/upload_wnshgeyk/";
            }
            // File name pattern: order 1234 with pickup ID 9 gives 0001234_9.zip.
            string filename = string.Format("{0}_{1}.zip",
                order.OrderID.ToString("0000000"),
                order.PickupID);
            string localfile = resultFilesFolder + "\\" + filename;

            // Always downloads, since the folder was just emptied.
            Hlp.DownloadWebFile(downloadUrl + filename, localfile, true);

            if (Hlp.FileExists(localfile))
            {
                string localfile_unzip = localfile.Replace(".zip", ".csv");
                Response myResponse = Hlp.ZipUnzipCSVFile(localfile, localfile_unzip);
                if (myResponse.Success)
                {
                    if (Hlp.FileExists(localfile_unzip))
                    {
                        job.SetItemValue("result_files_folder", resultFilesFolder);
                        job.SetItemValue("data_file_name", localfile_unzip);
                        fileOK = true;
                    }
                }
                else
                {
                    if (myResponse.Message != "")
                    {
                        Hlp.SetProgressMessage(myResponse.Message);
                    }
                    else
                    {
                        Hlp.SetProgressMessage("Error: Problem opening the uploaded file");
                    }
                    Hlp.ErrorCode = 0;
                    Hlp.ErrorMessage = "";
                }
            }

            return fileOK;
        }

        /// <summary>
        /// Works like GetCSVFile_Mailmark_B without the ukmail_ retry, but always downloads and
        /// records the CSV under item_data_file_name instead of data_file_name.
        /// </summary>
        private bool GetCSVFile_Mailmark_J(ProcessorOrder order, Parameter job)
        {
            bool fileOK = false;

            Hlp.CreateFolder(resultFilesFolder);

            string downloadUrl = cboWebsiteUrl.Text + "/download/";

            if (downloadUrl.Contains("http://localhost"))
            {
                downloadUrl = "http://v2017.sortportal.example/download/";
            }

            downloadUrl += string.Format("{0}_M_{1}/",
                order.OrderID.ToString("0000000"),
                order.Download);

            string filename = order.Filename;
            string localfile = resultFilesFolder + "\\" + filename;

            Hlp.DownloadWebFile(downloadUrl + filename, localfile, true);

            if (Hlp.FileExists(localfile))
            {
                string localfile_unzip = localfile.Replace(".zip", ".csv");
                Response myResponse = Hlp.ZipUnzipCSVFile(localfile, localfile_unzip);
                if (myResponse.Success)
                {
                    if (Hlp.FileExists(localfile_unzip))
                    {
                        job.SetItemValue("result_files_folder", resultFilesFolder);
                        job.SetItemValue("item_data_file_name", localfile_unzip);
                        fileOK = true;
                    }
                }
                else
                {
                    if (myResponse.Message != "")
                    {
                        Hlp.SetProgressMessage(myResponse.Message);
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: something went wrong. please try again";
                        Hlp.DoEvents();
                    }
                    else
                    {
                        Hlp.SetProgressMessage("Error: Problem opening the uploaded file");
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: Problem opening the job file";
                        Hlp.DoEvents();
                    }
                    Hlp.ErrorCode = 0;
                    Hlp.ErrorMessage = "";
                }
            }

            return fileOK;
        }

        /// <summary>
        /// Fetches the order file from its {order}_R_{PickupID} download folder unless it is
        /// already local, unzips it to .csv and records the folder and CSV path. Unzip errors set
        /// the website percent to -1.
        /// </summary>
        private bool GetCSVFile_DPS(ProcessorOrder order, Parameter job)
        {
            bool fileOK = false;

            Hlp.CreateFolder(resultFilesFolder);

            string downloadUrl = cboWebsiteUrl.Text + "/download/";

            if (downloadUrl.Contains("http://localhost"))
            {
                downloadUrl = "http://v2017.sortportal.example/download/";
            }

            downloadUrl += string.Format("{0}_R_{1}/",
                order.OrderID.ToString("0000000"),
                order.PickupID);

            string filename = order.Filename;
            string localfile = resultFilesFolder + "\\" + filename;
            if (!Hlp.FileExists(localfile))
            {
                Hlp.DownloadWebFile(downloadUrl + filename, localfile, true);
            }
            if (Hlp.FileExists(localfile))
            {
                string localfile_unzip = localfile.Replace(".zip", ".csv");
                Response myResponse = Hlp.ZipUnzipCSVFile(localfile, localfile_unzip);
                if (myResponse.Success)
                {
                    if (Hlp.FileExists(localfile_unzip))
                    {
                        job.SetItemValue("result_files_folder", resultFilesFolder);
                        job.SetItemValue("data_file_name", localfile_unzip);
                        fileOK = true;
                    }
                }
                else
                {
                    if (myResponse.Message != "")
                    {
                        Hlp.SetProgressMessage(myResponse.Message);
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: something went wrong. please try again";
                        Hlp.DoEvents();
                    }
                    else
                    {
                        Hlp.SetProgressMessage("Error: Problem opening the uploaded file");
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: Problem opening the job file";
                        Hlp.DoEvents();
                    }
                    Hlp.ErrorCode = 0;
                    Hlp.ErrorMessage = "";
                }
            }

            return fileOK;
        }

        /// <summary>
        /// Same steps and folder as GetCSVFile_DPS; runJob_BarcodeImages then opens the CSV by its
        /// name itself.
        /// </summary>
        private bool GetCSVFile_BarcodeImages(ProcessorOrder order, Parameter job)
        {
            bool fileOK = false;

            Hlp.CreateFolder(resultFilesFolder);

            string downloadUrl = cboWebsiteUrl.Text + "/download/";

            if (downloadUrl.Contains("http://localhost"))
            {
                downloadUrl = "http://v2017.sortportal.example/download/";
            }

            downloadUrl += string.Format("{0}_R_{1}/",
                order.OrderID.ToString("0000000"),
                order.PickupID);

            string filename = order.Filename;
            string localfile = resultFilesFolder + "\\" + filename;
            if (!Hlp.FileExists(localfile))
            {
                Hlp.DownloadWebFile(downloadUrl + filename, localfile, true);
            }
            if (Hlp.FileExists(localfile))
            {
                string localfile_unzip = localfile.Replace(".zip", ".csv");
                Response myResponse = Hlp.ZipUnzipCSVFile(localfile, localfile_unzip);
                if (myResponse.Success)
                {
                    if (Hlp.FileExists(localfile_unzip))
                    {
                        job.SetItemValue("result_files_folder", resultFilesFolder);
                        job.SetItemValue("data_file_name", localfile_unzip);
                        fileOK = true;
                    }
                }
                else
                {
                    if (myResponse.Message != "")
                    {
                        Hlp.SetProgressMessage(myResponse.Message);
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: something went wrong. please try again";
                        Hlp.DoEvents();
                    }
                    else
                    {
                        Hlp.SetProgressMessage("Error: Problem opening the uploaded file");
                        Hlp.ProgressPercentWebsite = -1;
                        Hlp.ProgressMessageWebsite = "Error: Problem opening the job file";
                        Hlp.DoEvents();
                    }
                    Hlp.ErrorCode = 0;
                    Hlp.ErrorMessage = "";
                }
            }

            return fileOK;
        }

        #endregion Processor Get Jobs

        #region Processor Utilities

        /// <summary>
        /// Opens the result folder recorded on Hlp.CurrentJob.
        /// </summary>
        private void cmdOpenResultsFolder_Click(object sender, EventArgs e)
        {
            Hlp.OpenFolder(Hlp.CurrentJob.GetItemValue("result_files_folder"));
        }

        /// <summary>
        /// Copies Hlp's status text and percent into the status strip. An empty message hides the
        /// label, and a percent of 0 or less hides the bar, which is how the routines hide it with
        /// -1. The bar's Value must stay within its range, 0 to 100 by default.
        /// </summary>
        private void statusBarUpdate()
        {
            toolStripStatusLabel1.Text = Hlp.StatusBarMessage;
            if (Hlp.StatusBarMessage != "") { toolStripStatusLabel1.Visible = true; }
            else { toolStripStatusLabel1.Visible = false; }

            if (Hlp.ProgressPercent > 0)
            {
                toolStripProgressBar1.Visible = true;
                toolStripProgressBar1.Value = Hlp.ProgressPercent;
            }
            else
            {
                toolStripProgressBar1.Visible = false;
            }

            Hlp.DoEvents();
        }

        /// <summary>
        /// Sends throttled progress for orderID to the website, with rules chosen by processType.
        /// runNow forces a send where the branch allows it, and webupdate_stop blocks everything.
        /// Type M sends the final status once, holds back between progressProcessed becoming Y and
        /// the stage 1 totals, and otherwise publishes a rising percent at most every two seconds.
        /// Type B adds 80% of the local percent to the website percent, type Z sends the raw
        /// percent with P and N, and type J only moves the throttle time.
        /// </summary>
        private void statusUpdateWebsite(long orderID, bool runNow)
        {
            int ProgressPercentPublish = Hlp.ProgressPercent;
            string StatusBarMessage = Hlp.StatusBarMessage;
            progresscountdown--;

            if (!webupdate_stop)
            {
                if (processType == "M")
                //Mailsort
                {

                    // The final status goes out with percent -1 and both flags Y, once.
                    if (!progressFinalSet && progressFinal == "Y")
                    {
                        Hlp.MsoWS.Processor_UpdateStatus(orderID, "Y", "Y", -1, StatusBarMessage);
                        this.progressFinalSet = true;
                    }
                    else if (this.progressProcessedSet == false & progressProcessed == "Y")
                    {
                    }
                    else if ((!progressFinalSet && !progressProcessedSet && ProgressPercentPublish > progressPercent) | runNow)
                    {
                        // The stored percent moves forward even when the two-second throttle below
                        // stops the send, so that value is not sent until progress rises again or
                        // a forced call comes.
                        progressPercent = Hlp.ProgressPercent;

                        // One point is taken off for each tens boundary passed, checked against
                        // the running value: 55 gives 50, and 100 gives 91, which is not sent
                        // because only values under 90 go out.
                        if (ProgressPercentPublish > 10) { ProgressPercentPublish--; }
                        if (ProgressPercentPublish > 20) { ProgressPercentPublish--; }
                        if (ProgressPercentPublish > 30) { ProgressPercentPublish--; }
                        if (ProgressPercentPublish > 40) { ProgressPercentPublish--; }
                        if (ProgressPercentPublish > 50) { ProgressPercentPublish--; }
                        if (ProgressPercentPublish > 60) { ProgressPercentPublish--; }
                        if (ProgressPercentPublish > 70) { ProgressPercentPublish--; }
                        if (ProgressPercentPublish > 80) { ProgressPercentPublish--; }
                        if (ProgressPercentPublish > 90) { ProgressPercentPublish--; }

                        // Sends at most once every two seconds unless the call is forced.
                        if (Hlp.IsLater(DateTime.Now, next_update_webstatus) | runNow)
                        {
                            next_update_webstatus = DateTime.Now.AddSeconds(2);

                            // Values of 90 or more, and anything after the final flag is set, are
                            // left to the final status.
                            if (ProgressPercentPublish < 90 && progressFinal != "Y")
                            {
                                Hlp.MsoWS.Processor_UpdateStatus(orderID, progressProcessed, progressFinal, ProgressPercentPublish, StatusBarMessage);
                                progresscountdown = 5;
                            }
                        }
                    }
                }

                else if (processType == "B")
                {
                    //Mailmark - B
                    //ProgressPercentWebsite 100 = completed
                    if (Hlp.IsLater(DateTime.Now, next_update_webstatus) | runNow)
                    {
                        next_update_webstatus = DateTime.Now.AddSeconds(2);
                        // Example: website percent 2 and local percent 50 publish 2 + floor(50 *
                        // 0.8) = 42.
                        int publish_percent = Hlp.ProgressPercentWebsite;
                        if (Hlp.ProgressPercent > 0)
                        {
                            publish_percent = publish_percent + Convert.ToInt32(Math.Floor(Convert.ToDecimal((Convert.ToDouble(Hlp.ProgressPercent) * 0.80))));
                        }
                            Hlp.MsoWS.Processor_UpdateStatus_Mailmark_B(orderID, publish_percent, Hlp.ProgressMessageWebsite, 0, 0);
                    }
                }

                else if (processType == "J")
                {
                    //Mailmark - 100 = completed
                    if (Hlp.ProgressPercentWebsite < 100 && Hlp.IsLater(DateTime.Now, next_update_webstatus) | runNow)
                    {
                        // Only the throttle time moves; nothing is sent for this type.
                        next_update_webstatus = DateTime.Now.AddSeconds(2);
                    }
                }

                else if (processType == "Z")
                {
                    //Zoned - 100 = completed
                    if (Hlp.ProgressPercentWebsite < 100 && Hlp.IsLater(DateTime.Now, next_update_webstatus) | runNow)
                    {
                        next_update_webstatus = DateTime.Now.AddSeconds(2);
                        // Type Z sends the unreduced local percent, and only once that percent is
                        // above 0.
                        if (Hlp.ProgressPercent > 0)
                        {
                            Hlp.MsoWS.Processor_UpdateStatus(orderID, "P", "N", ProgressPercentPublish, StatusBarMessage);
                        }
                    }
                }
            }
            Hlp.DoEvents();
        }

        private void statusUpdateWebsite_Stage1_Complete(long orderID, Parameter job)
        {
            if (Hlp.MsoWS.ServerName != "FREJA")
            {
                this.progressProcessedSet = true;

                long totalItems = job.GetItemValueLong("total_items");
                long totalNotMatchedItems = job.GetItemValueLong("address_notmatched");
                double priceTotal = Convert.ToDouble(job.GetItemValue("total_net_cost"));
                double percentFullPostcode = Convert.ToDouble(job.GetItemValue("postcode_level_eligible_percents"));
                double percentDpsMatched = Convert.ToDouble(job.GetItemValue("dps_matched_percents"));
                long selectionCount = job.GetItemValueLong("selection_count");
                Hlp.MsoWS.Processor_UpdateStatus_PreprocessComplete(orderID, totalItems, totalNotMatchedItems, priceTotal, percentFullPostcode, percentDpsMatched, selectionCount);
            }
            Hlp.DoEvents();
        }

        /// <summary>
        /// Resets both countdowns, so the first poll comes on the sixth tick and the first resync
        /// check on the fourth, swaps the button states and starts timer1.
        /// </summary>
        private void cmdProcessorStart_Click(object sender, EventArgs e)
        {
            countdown = 5;
            countdownTimeSync = 3;
            cmdProcessorStop.Enabled = true;
            cmdProcessorStop.Focus();
            cmdProcessorStart.Enabled = false;

            this.timer1.Start();
        }

        /// <summary>
        /// Stops timer1, shows Stopped in place of the countdown and on the status bar, and hides
        /// the progress bar.
        /// </summary>
        private void cmdProcessorStop_Click(object sender, EventArgs e)
        {
            cmdProcessorStart.Enabled = true;
            cmdProcessorStart.Focus();
            cmdProcessorStop.Enabled = false;
            lblCountdown.Text = "Stopped";
            Hlp.StatusBarMessage = "Stopped";
            Hlp.ProgressPercent = 0;
            statusBarUpdate();

            this.timer1.Stop();
        }

        /// <summary>
        /// Opens the default work folder under Hlp.ResultFilesFolder, not the folder typed in
        /// txtResultsFolder.
        /// </summary>
        private void cmdOpenWorkFolder_Click(object sender, EventArgs e)
        {
            Hlp.OpenFolder(Hlp.ResultFilesFolder + "\\Processor");
        }

        /// <summary>
        /// Appends one comma-separated line to a monthly log in Hlp.ResultFilesFolder named
        /// processor_ plus the year, an underscore, the two-digit month and _log.txt, so March
        /// gives _03. The line starts with the first 16 characters of Hlp.FormatDateTime's text.
        /// Write errors are ignored.
        /// </summary>
        private void writeLog(string s1, string s2, string s3, string s4)
        {
            try
            {
                string appendmonth = DateTime.Today.Year.ToString() + "_" + DateTime.Today.Month.ToString("00");
                using (System.IO.StreamWriter w = System.IO.File.AppendText(Hlp.ResultFilesFolder + "\\processor_" + appendmonth + "_log.txt"))
                {
                    string x = string.Format("{0}, {1}, {2}, {3}, {4}", Hlp.FormatDateTime(DateTime.Now).Substring(0, 16), s1, s2, s3, s4).Trim();
                    w.WriteLine(x);
                }
            }
            catch (Exception ee)
            {
                ee.ToString();
            }
        }

        /// <summary>
        /// Appends the timestamp, the text and a dashed separator line to the monthly _error.txt
        /// file beside the log. Write errors are ignored.
        /// </summary>
        private void writeLogError(string s)
        {
            try
            {
                string appendmonth = DateTime.Today.Year.ToString() + "_" + DateTime.Today.Month.ToString("00");
                using (System.IO.StreamWriter w = System.IO.File.AppendText(Hlp.ResultFilesFolder + "\\processor_" + appendmonth + "_error.txt"))
                {
                    w.WriteLine(Hlp.FormatDateTime(DateTime.Now));
                    w.WriteLine(s);
                    w.WriteLine("---------------------------------------------");
                }
            }
            catch (Exception ee)
            {
                ee.ToString();
            }
        }


        /// <summary>
        /// Prepends a time-stamped line, so the newest entry is at the top, and redraws the box at
        /// once.
        /// </summary>
        private void setErrorWindow(string message)
        {
            errorwindow = DateTime.Now.ToLongTimeString() + " - " + message + Hlp.CrLf + errorwindow;
            txtErrorWindow.Text = errorwindow;
            Hlp.DoEvents();
        }

        /// <summary>
        /// Clears old work folders under txtResultsFolder and retires lapsed PIF matches when
        /// forced or once nextHousekeeping has passed. The next time is set before the work starts,
        /// so after a failure it still waits the full three hours. Returns false only when an
        /// exception was caught.
        /// </summary>
        private bool housekeeping(bool forceNow)
        {
            bool result = false;
            try
            {
                if (forceNow || Hlp.IsLater(DateTime.Now, nextHousekeeping))
                {
                    nextHousekeeping = DateTime.Now.AddHours(3);
                    Hlp.Housekeeping_ClearOldFilesFolders(txtResultsFolder.Text, 1);

                    if (Hlp.PifIndex != null)
                    {
                        // Matches older than MaxHoursToKeep are retired from the shared PIF index.
                        Hlp.PifIndex.RetireLapsedMatches(Hlp.PifIndex.MaxHoursToKeep);
                    }
                }
                result = true;
            }
            catch (Exception ee)
            {
                string eee = ee.Message;
            }

            return result;
        }

        /// <summary>
        /// True when path, once made absolute, lies under folder. The folder gets a trailing
        /// separator, so a sibling such as Barcodes2 does not count as inside Barcodes; the test
        /// ignores case; and any exception from GetFullPath, such as illegal characters, gives
        /// false. Example: folder X\Barcodes with path X\Barcodes\..\a.png resolves to X\a.png,
        /// which fails the test.
        /// </summary>
        private static bool IsPathInsideFolder(string folder, string path)
        {
            try
            {
                // Backslashes are separators here too, as MONO_IOMAP takes them where they are not.
                string baseFull = Path.GetFullPath(folder.Replace('\\', Path.DirectorySeparatorChar)).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
                return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Plays the file only when Play Sounds is checked. SoundPlayer.Play returns while the
        /// sound is still playing, and a missing or unreadable file is ignored.
        /// </summary>
        private void playSound(string soundfile)
        {
            if (chkPlaySounds.Checked)
            {
                try 
                { 
                    System.Media.SoundPlayer player = new System.Media.SoundPlayer(soundfile);
                    player.Play();
                    Hlp.DoEvents();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Runs w32tm /resync with a hidden window and waits for it to finish. If the local clock
        /// shows more than 10 seconds between start and end, which includes any correction the
        /// resync made, both times go to the error window. A failure to start, such as w32tm not
        /// being found, is logged there too.
        /// </summary>
        private void timeSync()
        {
            DateTime time1 = DateTime.Now;
            DateTime time2 = DateTime.Now;
            //resync the time without showing a window

            try
            { 
                System.Diagnostics.Process process = new System.Diagnostics.Process
                {
                    StartInfo =
                    {
                        FileName = "w32tm",
                        Arguments = "/resync",
                        WindowStyle = ProcessWindowStyle.Hidden
                    }
                };

                //Start the process, of the program w32tm.exe
                process.Start();
                //Wait for the process to finish
                process.WaitForExit();
                process.Close();
                process.Dispose();
                time2 = DateTime.Now;
                if (Hlp.GetSecondsBetweenTimes(time1, time2) > 10)
                {
                    setErrorWindow(string.Format("Time Sync: From: {0} to: {1}", time1.ToString(), time2.ToString()));
                }
            }
            catch (Exception ee)
            {
                time2 = DateTime.Now;
                setErrorWindow(string.Format("Time Sync Error: From: {0} to: {1} = {2}", time1.ToString(), time2.ToString(), ee.Message));
            }
        }

        #endregion Processor Utilities

        /// <summary>
        /// Asks for confirmation with No as the default button, then has the web service write the
        /// product object file and shows whether that worked.
        /// </summary>
        private void cmdProductUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you run the product update file?", "Product Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (Hlp.MsoWS.WriteProductObject())
                {
                    MessageBox.Show("Product object file creation successful");
                }
                else
                {
                    MessageBox.Show("Product object file creation failed");
                }
            }
        }

        /// <summary>
        /// Opens the USO data manager as a non-modal window at this form's position, showing a wait
        /// cursor while it is built.
        /// </summary>
        private void cmdUSOManager_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Processor_USO_DataManager processor_USO_DataManager = new Processor_USO_DataManager();
            processor_USO_DataManager.Show();
            processor_USO_DataManager.Location = Location;

            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Standard designer dispose: releases the component container that holds both timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. timer1 ticks every 1000 ms and timer2 every 500 ms, and the hidden Back
        /// button is the CancelButton, so Escape closes the form. Include DPS, Include API and New
        /// Thread start checked; Processor_Load then sets Include DPS from the parameters, while
        /// Include API and New Thread keep these defaults.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grp = new System.Windows.Forms.GroupBox();
            this.txtErrorWindow = new System.Windows.Forms.TextBox();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.cmdBack = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblProcessors = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCountdown = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblJobNumber = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.cmdProcessorStart = new System.Windows.Forms.Button();
            this.cmdProcessorStop = new System.Windows.Forms.Button();
            this.cboWebsiteUrl = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdOpenWorkFolder = new System.Windows.Forms.Button();
            this.chkIncludeDPS = new System.Windows.Forms.CheckBox();
            this.chkStopEachTime = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtMaxWait = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cboPriority = new System.Windows.Forms.ComboBox();
            this.txtResultsFolder = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chkGetPayments = new System.Windows.Forms.CheckBox();
            this.chkPlaySounds = new System.Windows.Forms.CheckBox();
            this.chkTimeSync = new System.Windows.Forms.CheckBox();
            this.chkIncludeApi = new System.Windows.Forms.CheckBox();
            this.chkNewThread = new System.Windows.Forms.CheckBox();
            this.lblPifMatchesCount = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmdProductUpdate = new System.Windows.Forms.Button();
            this.cmdUSOManager = new System.Windows.Forms.Button();
            this.grp.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.txtErrorWindow);
            this.grp.Controls.Add(this.txtStatus);
            this.grp.Location = new System.Drawing.Point(12, 79);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(660, 249);
            this.grp.TabIndex = 47;
            this.grp.TabStop = false;
            this.grp.Text = "Processing Status";
            // 
            // txtErrorWindow
            // 
            this.txtErrorWindow.Location = new System.Drawing.Point(339, 19);
            this.txtErrorWindow.Multiline = true;
            this.txtErrorWindow.Name = "txtErrorWindow";
            this.txtErrorWindow.Size = new System.Drawing.Size(301, 224);
            this.txtErrorWindow.TabIndex = 1;
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(18, 19);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(301, 224);
            this.txtStatus.TabIndex = 0;
            // 
            // cmdBack
            // 
            this.cmdBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdBack.Location = new System.Drawing.Point(6, 385);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(16, 23);
            this.cmdBack.TabIndex = 46;
            this.cmdBack.Text = "<--- Back";
            this.cmdBack.UseVisualStyleBackColor = true;
            this.cmdBack.Visible = false;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblProcessors);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.lblCustomerName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblCountdown);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblJobNumber);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.lblService);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(657, 55);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Job";
            // 
            // lblProcessors
            // 
            this.lblProcessors.AutoSize = true;
            this.lblProcessors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcessors.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblProcessors.Location = new System.Drawing.Point(82, 36);
            this.lblProcessors.Name = "lblProcessors";
            this.lblProcessors.Size = new System.Drawing.Size(14, 13);
            this.lblProcessors.TabIndex = 97;
            this.lblProcessors.Text = "0";
            this.lblProcessors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 36);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 13);
            this.label11.TabIndex = 96;
            this.label11.Text = "Processors:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerName.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblCustomerName.Location = new System.Drawing.Point(336, 16);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(59, 13);
            this.lblCustomerName.TabIndex = 95;
            this.lblCustomerName.Text = "Customer";
            this.lblCustomerName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(284, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 94;
            this.label4.Text = "Customer:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCountdown
            // 
            this.lblCountdown.AutoSize = true;
            this.lblCountdown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountdown.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblCountdown.Location = new System.Drawing.Point(82, 16);
            this.lblCountdown.Name = "lblCountdown";
            this.lblCountdown.Size = new System.Drawing.Size(14, 13);
            this.lblCountdown.TabIndex = 93;
            this.lblCountdown.Text = "0";
            this.lblCountdown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 92;
            this.label3.Text = "Countdown:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblJobNumber
            // 
            this.lblJobNumber.AutoSize = true;
            this.lblJobNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJobNumber.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblJobNumber.Location = new System.Drawing.Point(196, 16);
            this.lblJobNumber.Name = "lblJobNumber";
            this.lblJobNumber.Size = new System.Drawing.Size(56, 13);
            this.lblJobNumber.TabIndex = 91;
            this.lblJobNumber.Text = "0000000";
            this.lblJobNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(131, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 13);
            this.label10.TabIndex = 90;
            this.label10.Text = "Job Number:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblService
            // 
            this.lblService.AutoSize = true;
            this.lblService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblService.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblService.Location = new System.Drawing.Point(336, 36);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(118, 13);
            this.lblService.TabIndex = 47;
            this.lblService.Text = "Service Description";
            this.lblService.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(293, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 46;
            this.label2.Text = "Service:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 434);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(727, 22);
            this.statusStrip1.TabIndex = 63;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Visible = false;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            // 
            // cmdProcessorStart
            // 
            this.cmdProcessorStart.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdProcessorStart.Location = new System.Drawing.Point(606, 385);
            this.cmdProcessorStart.Name = "cmdProcessorStart";
            this.cmdProcessorStart.Size = new System.Drawing.Size(71, 23);
            this.cmdProcessorStart.TabIndex = 64;
            this.cmdProcessorStart.Text = "Start";
            this.cmdProcessorStart.UseVisualStyleBackColor = true;
            this.cmdProcessorStart.Click += new System.EventHandler(this.cmdProcessorStart_Click);
            // 
            // cmdProcessorStop
            // 
            this.cmdProcessorStop.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdProcessorStop.Location = new System.Drawing.Point(535, 385);
            this.cmdProcessorStop.Name = "cmdProcessorStop";
            this.cmdProcessorStop.Size = new System.Drawing.Size(71, 23);
            this.cmdProcessorStop.TabIndex = 65;
            this.cmdProcessorStop.Text = "Stop";
            this.cmdProcessorStop.UseVisualStyleBackColor = true;
            this.cmdProcessorStop.Click += new System.EventHandler(this.cmdProcessorStop_Click);
            // 
            // cboWebsiteUrl
            // 
            this.cboWebsiteUrl.FormattingEnabled = true;
            this.cboWebsiteUrl.Items.AddRange(new object[] {
            "https://www.sortportal.example",
            "http://v2016.sortportal.example",
            "http://v2017.sortportal.example",
            "http://203.0.113.10",
            "http://localhost:49277"});
            this.cboWebsiteUrl.Location = new System.Drawing.Point(67, 334);
            this.cboWebsiteUrl.Name = "cboWebsiteUrl";
            this.cboWebsiteUrl.Size = new System.Drawing.Size(222, 21);
            this.cboWebsiteUrl.TabIndex = 67;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 338);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 93;
            this.label1.Text = "Website:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdOpenWorkFolder
            // 
            this.cmdOpenWorkFolder.Location = new System.Drawing.Point(28, 384);
            this.cmdOpenWorkFolder.Name = "cmdOpenWorkFolder";
            this.cmdOpenWorkFolder.Size = new System.Drawing.Size(21, 23);
            this.cmdOpenWorkFolder.TabIndex = 94;
            this.cmdOpenWorkFolder.Text = "Work Folder";
            this.cmdOpenWorkFolder.UseVisualStyleBackColor = true;
            this.cmdOpenWorkFolder.Visible = false;
            this.cmdOpenWorkFolder.Click += new System.EventHandler(this.cmdOpenWorkFolder_Click);
            // 
            // chkIncludeDPS
            // 
            this.chkIncludeDPS.AutoSize = true;
            this.chkIncludeDPS.Checked = true;
            this.chkIncludeDPS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeDPS.Location = new System.Drawing.Point(256, 360);
            this.chkIncludeDPS.Name = "chkIncludeDPS";
            this.chkIncludeDPS.Size = new System.Drawing.Size(86, 17);
            this.chkIncludeDPS.TabIndex = 95;
            this.chkIncludeDPS.Text = "Include DPS";
            this.chkIncludeDPS.UseVisualStyleBackColor = true;
            // 
            // chkStopEachTime
            // 
            this.chkStopEachTime.AutoSize = true;
            this.chkStopEachTime.Location = new System.Drawing.Point(443, 361);
            this.chkStopEachTime.Name = "chkStopEachTime";
            this.chkStopEachTime.Size = new System.Drawing.Size(115, 17);
            this.chkStopEachTime.TabIndex = 96;
            this.chkStopEachTime.Text = "Stop after each file";
            this.chkStopEachTime.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 360);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 97;
            this.label5.Text = "Name:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(68, 357);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(72, 20);
            this.txtName.TabIndex = 98;
            // 
            // txtMaxWait
            // 
            this.txtMaxWait.Location = new System.Drawing.Point(639, 357);
            this.txtMaxWait.Name = "txtMaxWait";
            this.txtMaxWait.Size = new System.Drawing.Size(27, 20);
            this.txtMaxWait.TabIndex = 100;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(578, 360);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 99;
            this.label6.Text = "Max Wait:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(146, 361);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 102;
            this.label7.Text = "Priority:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboPriority
            // 
            this.cboPriority.FormattingEnabled = true;
            this.cboPriority.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cboPriority.Location = new System.Drawing.Point(190, 357);
            this.cboPriority.Name = "cboPriority";
            this.cboPriority.Size = new System.Drawing.Size(50, 21);
            this.cboPriority.TabIndex = 101;
            // 
            // txtResultsFolder
            // 
            this.txtResultsFolder.Location = new System.Drawing.Point(351, 335);
            this.txtResultsFolder.Name = "txtResultsFolder";
            this.txtResultsFolder.Size = new System.Drawing.Size(318, 20);
            this.txtResultsFolder.TabIndex = 104;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(309, 338);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 103;
            this.label8.Text = "Folder:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkGetPayments
            // 
            this.chkGetPayments.AutoSize = true;
            this.chkGetPayments.Location = new System.Drawing.Point(97, 385);
            this.chkGetPayments.Name = "chkGetPayments";
            this.chkGetPayments.Size = new System.Drawing.Size(92, 17);
            this.chkGetPayments.TabIndex = 105;
            this.chkGetPayments.Text = "Get Payments";
            this.chkGetPayments.UseVisualStyleBackColor = true;
            this.chkGetPayments.Visible = false;
            // 
            // chkPlaySounds
            // 
            this.chkPlaySounds.AutoSize = true;
            this.chkPlaySounds.Location = new System.Drawing.Point(444, 386);
            this.chkPlaySounds.Name = "chkPlaySounds";
            this.chkPlaySounds.Size = new System.Drawing.Size(85, 17);
            this.chkPlaySounds.TabIndex = 106;
            this.chkPlaySounds.Text = "Play Sounds";
            this.chkPlaySounds.UseVisualStyleBackColor = true;
            // 
            // chkTimeSync
            // 
            this.chkTimeSync.AutoSize = true;
            this.chkTimeSync.Location = new System.Drawing.Point(55, 385);
            this.chkTimeSync.Name = "chkTimeSync";
            this.chkTimeSync.Size = new System.Drawing.Size(76, 17);
            this.chkTimeSync.TabIndex = 107;
            this.chkTimeSync.Text = "Sync Time";
            this.chkTimeSync.UseVisualStyleBackColor = true;
            this.chkTimeSync.Visible = false;
            // 
            // chkIncludeApi
            // 
            this.chkIncludeApi.AutoSize = true;
            this.chkIncludeApi.Checked = true;
            this.chkIncludeApi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeApi.Location = new System.Drawing.Point(348, 360);
            this.chkIncludeApi.Name = "chkIncludeApi";
            this.chkIncludeApi.Size = new System.Drawing.Size(79, 17);
            this.chkIncludeApi.TabIndex = 108;
            this.chkIncludeApi.Text = "Include Api";
            this.chkIncludeApi.UseVisualStyleBackColor = true;
            // 
            // chkNewThread
            // 
            this.chkNewThread.AutoSize = true;
            this.chkNewThread.Checked = true;
            this.chkNewThread.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNewThread.Location = new System.Drawing.Point(348, 385);
            this.chkNewThread.Name = "chkNewThread";
            this.chkNewThread.Size = new System.Drawing.Size(85, 17);
            this.chkNewThread.TabIndex = 109;
            this.chkNewThread.Text = "New Thread";
            this.chkNewThread.UseVisualStyleBackColor = true;
            // 
            // lblPifMatchesCount
            // 
            this.lblPifMatchesCount.AutoSize = true;
            this.lblPifMatchesCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPifMatchesCount.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblPifMatchesCount.Location = new System.Drawing.Point(279, 386);
            this.lblPifMatchesCount.Name = "lblPifMatchesCount";
            this.lblPifMatchesCount.Size = new System.Drawing.Size(14, 13);
            this.lblPifMatchesCount.TabIndex = 110;
            this.lblPifMatchesCount.Text = "0";
            this.lblPifMatchesCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(199, 386);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 13);
            this.label12.TabIndex = 98;
            this.label12.Text = "Matches Count:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdProductUpdate
            // 
            this.cmdProductUpdate.Location = new System.Drawing.Point(6, 408);
            this.cmdProductUpdate.Name = "cmdProductUpdate";
            this.cmdProductUpdate.Size = new System.Drawing.Size(95, 23);
            this.cmdProductUpdate.TabIndex = 111;
            this.cmdProductUpdate.Text = "Product Update";
            this.cmdProductUpdate.UseVisualStyleBackColor = true;
            this.cmdProductUpdate.Click += new System.EventHandler(this.cmdProductUpdate_Click);
            // 
            // cmdUSOManager
            // 
            this.cmdUSOManager.Location = new System.Drawing.Point(115, 408);
            this.cmdUSOManager.Name = "cmdUSOManager";
            this.cmdUSOManager.Size = new System.Drawing.Size(95, 23);
            this.cmdUSOManager.TabIndex = 112;
            this.cmdUSOManager.Text = "USO Manager";
            this.cmdUSOManager.UseVisualStyleBackColor = true;
            this.cmdUSOManager.Click += new System.EventHandler(this.cmdUSOManager_Click);
            // 
            // Processor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdBack;
            this.ClientSize = new System.Drawing.Size(727, 456);
            this.Controls.Add(this.cmdUSOManager);
            this.Controls.Add(this.cmdProductUpdate);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lblPifMatchesCount);
            this.Controls.Add(this.chkNewThread);
            this.Controls.Add(this.chkIncludeApi);
            this.Controls.Add(this.chkTimeSync);
            this.Controls.Add(this.chkPlaySounds);
            this.Controls.Add(this.chkGetPayments);
            this.Controls.Add(this.txtResultsFolder);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboPriority);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtMaxWait);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkStopEachTime);
            this.Controls.Add(this.chkIncludeDPS);
            this.Controls.Add(this.cmdOpenWorkFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboWebsiteUrl);
            this.Controls.Add(this.cmdProcessorStop);
            this.Controls.Add(this.cmdProcessorStart);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grp);
            this.Controls.Add(this.cmdBack);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Processor";
            this.Text = "Mailsort - Processor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Processor_FormClosed);
            this.Load += new System.EventHandler(this.Processor_Load);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
