/*
 * Runs a two-part history import in a WinForms window. For each of two procedures (prefixes OS and
 * BO) it downloads a zipped history over HTTP, unzips it into XML files, drops the matching Sc
 * tables, bulk-loads the XML into SQL Server, runs a restore script through osql and calls a
 * stored procedure to mark success. ScriptThread drives this sequence on a background thread and
 * starts one worker thread per long step; it joins that worker and then reads the worker's success
 * flag. Each visible step is opened by StartStep and closed by StopStep or SkipCurrentStep, which
 * keep CurrentStep and StepBusy consistent and update the UI through Invoke wrappers.
 * RetrieveParams must run first, because the connection strings, zip path and URLs throw until
 * DatabaseServer, WWWServer and each StoreID are set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using ImportHistory.Properties;
using System.Net;
using Microsoft.VisualBasic;

namespace ImportHistory
{
    /// <summary>
    /// Worker threads report results only through the bool fields in the tmpVars region, and
    /// ScriptThread reads those fields after Join. Every control change from a worker goes through
    /// one of the Invoke wrappers, because WinForms controls may only be touched on the thread that
    /// created them. The static fields hold settings shared with the getters of the Procedure
    /// struct, which read DatabaseServer, WWWServer, Protocol and the folder paths directly.
    /// </summary>
    public class Form1 : Form
    {
        
        /// <summary>
        /// Folder to be used for downloading, extracting and importing archive contents
        /// </summary>
        private static string WorkingFolder = @"C:\OST\Datacom";
        /// <summary>
        /// Folder to be used for generating SQL restore file
        /// </summary>
        private static string RestoreFolder = @"C:\OST\Restore";
        /// <summary>
        /// Both the program log and the osql output logs (SQLLogFilePath) live in LogFolder. The
        /// constructor creates this folder so that the first Log call can open its file in append
        /// mode.
        /// </summary>
        private static string LogFolder = @"C:\LORROLIO\Logs";
        private static string LogPath = LogFolder + @"\ImportHistory.log";
        /// <summary>
        /// Filled with the server and the database name. For example, server SRV and database OSTdb
        /// give Data Source=SRV;Initial Catalog=OSTdb;Integrated Security=sspi;, so every
        /// connection uses the Windows account that runs the program.
        /// </summary>
        private static string ConnectionStringFormat = "Data Source={0};Initial Catalog={1};Integrated Security=sspi;";
        /// <summary>
        /// Prepended to a connection string for the bulk load object, so that object gets an OLE DB
        /// style string with a provider entry instead of a plain SqlClient one.
        /// </summary>
        private static string ConnectionStringXMLPrefix = "Data Provider=SQLOLEDB;Provider=SQLOLEDB;";

        /// <summary>
        /// Server name that PreprocessThread reads from the ODBC registry entry. While it is empty,
        /// DatabaseConnectionString throws, so no database step can run before preprocessing has
        /// set it.
        /// </summary>
        private static string DatabaseServer = "";
        private static Form1 FormObject = null;
        /// <summary>
        /// Web server name that RetrieveParams loads from the parameter table. DownloadURL and
        /// DownloadDirectURL throw while it is empty.
        /// </summary>
        private static string WWWServer = "";
        /// <summary>
        /// Scheme used in both download URLs. RetrieveParams switches it to https when the support
        /// parameter reads T, and otherwise leaves it unchanged.
        /// </summary>
        private static string Protocol = "http";

        /// <summary>
        /// The four flags below are set only by Form1_Load from the command line. AutoStart clicks
        /// Start on load. AutoCloseAlways closes the window at the end of any run.
        /// AutoCloseOnSuccess closes it only after a run without failure. NoAbortAllowed disables
        /// the Abort button while a run is going.
        /// </summary>
        private static bool AutoStart = false;
        private static bool AutoCloseAlways = false;
        private static bool AutoCloseOnSuccess = false;
        private static bool NoAbortAllowed = false;
       

        /// <summary>
        /// Steps must list its fifteen entries in the exact order of StepIndex, because StartStep
        /// and StopStep index Steps by casting the enum. Procedures must follow the order of
        /// ProcedureIndex for the same reason. Each Procedure receives the seven StepIndex values
        /// of its own group, so the OS procedure drives labels 2 to 8 and the BO procedure drives
        /// labels 10 to 16.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // Created before anything else so that Log, which appends to a file under this folder,
            // does not fail on a missing directory.
            if (!Directory.Exists(LogFolder))
            {
                Directory.CreateDirectory(LogFolder);
            }

            FormObject = this;

            //init progress bar
            progressBarSubItem.Minimum = 0;
            // Every percentage passed to UpdateProgress stays within 0 to 100 and so matches this
            // range. A ProgressBar throws when its Value is set outside Minimum and Maximum.
            progressBarSubItem.Maximum = 100;

            // Hide Log
            ShowLog(false);
        
            // Status Elements for each step in both procedures
            Steps = new StatusStepElement[]
                      {
                          new StatusStepElement(labelStep1, pictureBoxStep1, // Preprocessing
                                                "Preprocessing..."),
                          new StatusStepElement(labelStep2, pictureBoxStep2, // Generate History
                                                "Generating 'Openstore History' (please wait, may take a long time)..."),
                          new StatusStepElement(labelStep3, pictureBoxStep3, // Download History
                                                "Downloading 'Openstore History'..."),
                          new StatusStepElement(labelStep4, pictureBoxStep4, // Unzip History
                                                "Unzipping 'Openstore History'..."),
                          new StatusStepElement(labelStep5, pictureBoxStep5, // Drop tables
                                                "Dropping Openstore tables..."),
                          new StatusStepElement(labelStep6, pictureBoxStep6, // Import XML Files
                                                "Importing Openstore XML files..."),
                          new StatusStepElement(labelStep7, pictureBoxStep7, // Restore Data
                                                "Restoring Openstore data..."),
                          new StatusStepElement(labelStep8, pictureBoxStep8, // Mark as successful
                                                "Marking as succesful in Openstore database..."),

                          new StatusStepElement(labelStep10, pictureBoxStep10, // Generate History
                                                "Generating 'Storelogix History' (please wait, may take a long time)..."),
                          new StatusStepElement(labelStep11, pictureBoxStep11, // Download History
                                                "Downloading 'Storelogix History'..."),
                          new StatusStepElement(labelStep12, pictureBoxStep12, // Unzip History
                                                "Unzipping 'Storelogix History'..."),
                          new StatusStepElement(labelStep13, pictureBoxStep13, // Drop tables
                                                "Dropping Storelogix tables..."),
                          new StatusStepElement(labelStep14, pictureBoxStep14, // Import XML Files
                                                "Importing Storelogix XML files..."),
                          new StatusStepElement(labelStep15, pictureBoxStep15, // Restore Data
                                                "Restoring Storelogix data..."),
                          new StatusStepElement(labelStep16, pictureBoxStep16, // Mark as successful
                                                "Marking as succesful in Storelogix database...")
                      };

            
            // Procedures, each with their prerequired data
            Procedures = new[]
                             {
                                 new Procedure("Openstore", "OS", "OSTdb", // Open Store
                                               new[]
                                                   {
                                                       "AccountabilitySession", "AccountabilityAudit",
                                                       "AccountabilityLineItemTotal",
                                                       "AccountabilityTenderTotal", "EmployeeAccountability",
                                                       "TerminalAccountability", "Transaction", "ClericalTransaction",
                                                       "AccCashRetainedTenderDetail",
                                                       "AccTransactionTenderTotal",
                                                       "AccountabilityTransactionTenderDetail", "ClientTransaction",
                                                       "TransactionLineItem", "AccountabilityLineItem",
                                                       "ClericalLineItem", "ClientAccountLineItem",
                                                       "DiscountLineItem", "LineItemAddInfo", "LineItemAllocatedTax",
                                                       "LineItemPriceOverride", "LineItemReturn",
                                                       "LineItemSettlement", "MarkDownLineItem", "MdseLineItem",
                                                       "SKULineItem", "VoidLineItem",
                                                       "TransactionLineTender", "PaymentAuthorization",
                                                       "TransactionForeignTender",
                                                       "TransactionLineTenderDetail", "TransactionTenderNote",
                                                       "TransactionTenderNumber",
                                                       "TransactionTenderTrackData",
                                                       "TransactionLoyalty", "TransactionTax", "TransactionTotal",
                                                       "ClientAccountItem", "ClientAccountItemTax",
                                                       "WorkSessionActivity", "SQLQueue", "StrongBox"
                                                   },
                                               StepIndex.GenerateOSHistory, StepIndex.DownloadOSHistory,
                                               StepIndex.UnzipOSHistory, StepIndex.DropOSTables,
                                               StepIndex.ImportOSXMLFiles, StepIndex.RestoreOSData,
                                               StepIndex.MarkSuccessfulInOSDatabase),
                                 new Procedure("Storelogix", "BO", "StoreLogix",
                                               new[]
                                                   {
                                                       "UnknownSku", "UnknownSkuCharValue", "ReceiptNotice",
                                                       "InternalReceiptNotice", "ExternalReceiptNotice",
                                                       "ReceiptNoticeRow", "ShipmentOrder", "InternalShipmentOrder",
                                                       "ShipmentOrderRow", "Receipt", "ExternalReceipt",
                                                       "InternalReceipt", "ReceiptRow", "ReceiptRowTrackables",
                                                       "Shipment", "InternalShipment", "ShipmentRow",
                                                       "ShipmentRowTrackables", "Inventory", "InventoryBlock",
                                                       "InventoryBlockSku", "LocalClient", "StoreSupplyRequest",
                                                       "StoreSupplyRequestRow", "TransferRequest",
                                                       "TransferRequestRow", "ClientEx", "RentalContract",
                                                       "RentalContractRow", "Rental", "RentalRow",
                                                       "RentalReturn", "RentalReturnRow"
                                                   },
                                               StepIndex.GenerateBOHistory, StepIndex.DownloadBOHistory,
                                               StepIndex.UnzipBOHistory, StepIndex.DropBOTables,
                                               StepIndex.ImportBOXMLFiles, StepIndex.RestoreBOData,
                                               StepIndex.MarkSuccessfulInBODatabase)
                             };
        }


        /// <summary>
        /// Scans every command line argument, including the program path that GetCommandLineArgs
        /// returns first. Matching is a case-insensitive substring test, so /START or /startnow
        /// also sets AutoStart. The continue statements let each argument set at most one flag,
        /// tested in the order start, closealways, closeonsuccess, noabort.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Retrieve command line arguments
            foreach (string tmpArg in Environment.GetCommandLineArgs())
            {
                if (tmpArg.ToLower().Contains("/start"))
                {
                    AutoStart = true;
                    continue;
                }
                if (tmpArg.ToLower().Contains("/closealways"))
                {
                    AutoCloseAlways = true;
                    continue;
                }
                if (tmpArg.ToLower().Contains("/closeonsuccess"))
                {
                    AutoCloseOnSuccess = true;
                    continue;
                }
                if (tmpArg.ToLower().Contains("/noabort"))
                {
                    NoAbortAllowed = true;
                    continue;
                }
            }

            // PerformClick goes through buttonStart_Click, which starts a run because the button
            // still reads &Start at this point. The form's handle exists during Load, so the
            // Invoke calls made by the run's threads have a target.
            if (AutoStart) buttonStart.PerformClick();
        }
        

        /// <summary>
        /// Update Sub Item Progress from another thread
        /// </summary>
        /// <param name="percentage">Integer percentage</param>
        private void UpdateProgress(int percentage)
        {
            // Invoke runs the delegate on the UI thread and blocks the calling worker until it has
            // finished, so progress changes from a worker are applied in the order they were made.
            // On the UI thread itself the value is set directly.
            if (InvokeRequired)
                Invoke(new UpdateProgressCallback(UpdateProgress), new object[] { percentage });
            else
                progressBarSubItem.Value = percentage;
        }


        /// <summary>
        /// Update Sub Item Progress style from another thread
        /// </summary>
        /// <param name="style">Progress bar style</param>
        private void UpdateProgressStyle(ProgressBarStyle style)
        {
            // Marquee style is used while a step has no measurable progress: waiting for the HTTP
            // response, unzipping, or running osql. Each worker switches back to Continuous before
            // it ends, so the next step starts from a plain bar.
            if (InvokeRequired)
                Invoke(new UpdateProgressStyleCallback(UpdateProgressStyle), new object[] { style });
            else
                progressBarSubItem.Style = style;
        }


        /// <summary>
        /// Update status from another thread
        /// </summary>
        /// <param name="statusMessage">Status Message that you want to set</param>
        private void UpdateStatus(string statusMessage)
        {
            // The status text comes from StatusStepElement.StatusMessage in StartStep, and from
            // the Started, Ready, Aborted and failure messages of the run.
            if (InvokeRequired)
                Invoke(new UpdateStatusCallback(UpdateStatus), new object[] { statusMessage });
            else
                labelStatus.Text = statusMessage;
        }


        /// <summary>
        /// Show status image depending on Image setting and step progress
        /// </summary>
        /// <param name="pictureBox">the Picture Box control</param>
        /// <param name="style">0: not visible, 1: play, 2: Success, 3: Failed, 4: Skipped</param>
        private void ShowStatusImage(PictureBox pictureBox, int style)
        {
            // Style 0 hides the box without changing its image. Styles 1 to 4 show it with the
            // play, check, stop or skip resource. Any other value shows the box with whatever
            // image it last had, because the switch has no default.
            if (InvokeRequired)
                Invoke(new ShowStatusImageCallback(ShowStatusImage), new object[] { pictureBox, style });
            else
            {
                pictureBox.Visible = (style > 0);
                switch (style)
                {
                    case 1:
                        pictureBox.Image = Resources.play;
                        break;
                    case 2:
                        pictureBox.Image = Resources.Check_16x16;
                        break;
                    case 3:
                        pictureBox.Image = Resources.Stop;
                        break;
                    case 4:
                        pictureBox.Image = Resources.skip;
                        break;
                }
            }
        }


        /// <summary>
        /// Set Start button text
        /// </summary>
        /// <param name="text">button text</param>
        private void SetButtonText(string text)
        {
            // The button text doubles as the run state. buttonStart_Click compares it with &Start
            // to choose between starting and aborting, so the text passed here must match that
            // literal exactly. Only &Start re-enables Close, which StartScript disables when a run
            // begins.
            if (InvokeRequired)
                Invoke(new SetButtonTextCallback(SetButtonText), new object[] { text });
            else
            {
                buttonStart.Text = text;

                if (text == "&Start")
                    buttonClose.Enabled = true;
            }
        }

        /// <summary>
        /// Starts the text dots.
        /// </summary>
        private void StartTextDots()
        {
            if (InvokeRequired)
                Invoke(new StartTextCallback(StartTextDots), new object[] { });
            else
            {
                // Steps[CurrentStep] must be valid here, so this point is only reached after
                // StartStep has set CurrentStep. The timer ticks on the UI thread every 500 ms and
                // appends dots to the current step's label.
                if (Steps[CurrentStep].Label != null)
                {
                    timerTextDots.Enabled = true;
                    timerTextDots.Start();
                }
            }
        }

        /// <summary>
        /// Stops the text dots.
        /// </summary>
        private void StopTextDots()
        {
            if (InvokeRequired)
                Invoke(new StopTextDotsCallback(StopTextDots), new object[] { });
            else
            {
                // CurrentStep is -1 before the first StartStep of a run, and then there is no
                // label to clean up.
                if (CurrentStep > -1)
                {
                    timerTextDots.Enabled = false;
                    timerTextDots.Stop();

                    // check if null (bugfix for when user clicks abort in weird case)
                    if (Steps[CurrentStep].Label == null) return;

                    // Cuts the label at its first dot, which removes every dot added by
                    // timerTextDots_Tick. None of the designer texts of the step labels, nor the
                    // skip suffixes, contains a dot, so the first dot is always the first timer
                    // dot.
                    int DotIndex = Steps[CurrentStep].Label.Text.IndexOf('.');
                    if (DotIndex > -1) Steps[CurrentStep].Label.Text = Steps[CurrentStep].Label.Text.Remove(DotIndex);
                }
            }
        }


        /// <summary>
        /// Closes the application
        /// </summary>
        private void CloseApp()
        {
            // Lets the script thread close the window at the end of a run under /closealways or
            // /closeonsuccess.
            if (InvokeRequired)
                Invoke(new CloseAppCallback(CloseApp), new object[] { });
            else
                Close();
        }



        /// <summary>
        /// Skips the current step.
        /// </summary>
        /// <param name="tried">
        /// if set to <c>true</c> then the skip information will
        /// stated that the skip is on retry.
        /// </param>
        private void SkipCurrentStep(bool tried)
        {
            // This check runs on the calling thread before marshalling. A skip without an open
            // step therefore throws in the worker that asked for it, not on the UI thread.
            if (!StepBusy)
            {
                throw new ApplicationException(
                    "Step has not been started yet, so cannot skip. Please call StartStep first.");
            }

            // The skip itself runs on the UI thread because it edits the label text directly.
            if (InvokeRequired)
                Invoke(new SkipToNextStatusStepCallback(SkipCurrentStep), new object[] { tried });
            else
            {
                // Cancel timer dots
                StopTextDots();

                // Show status
                ShowStatusImage(Steps[CurrentStep].PictureBox, 4);

                // Set skipped text
                Steps[CurrentStep].Label.Text += tried ? SkippedOnRetryText : SkippedText;

                // Clearing StepBusy here, as StopStep does, lets the next StartStep succeed, so a
                // skipped step needs no StopStep call.
                StepBusy = false;
            }
        }

        /// <summary>
        /// Plain skip used by ScriptThread, which appends SkippedText. Only DownloadFileThread
        /// passes true, after its first attempt failed before any response.
        /// </summary>
        private void SkipCurrentStep()
        {
            SkipCurrentStep(false);
        }

        /// <summary>
        /// Starts the step. If a Picture Box is specified, the steps image is set on "play".
        /// </summary>
        /// <param name="step">The step.</param>
        private void StartStep(StepIndex step)
        {
            // The enum value is the index into Steps. For example, StepIndex.DropBOTables has
            // value 11 and selects the entry built with labelStep13.
            int templateIndex = (int)step;
            // Only one step may be open at a time. Calling StartStep twice without a StopStep or
            // SkipCurrentStep in between throws, which enforces the strict pairing that
            // ScriptThread and DownloadFileThread share.
            if (StepBusy)
            {
                throw new ApplicationException("Cannot start a new step while a step is not finished");
            }
            else StepBusy = true;

            // Set all variables according to this.
            CurrentStep = templateIndex;

            // Show status
            if (Steps[CurrentStep].PictureBox != null)
            {
                // A step without a picture box only logs and shows its text.
                ShowStatusImage(Steps[CurrentStep].PictureBox, 1);
            }
            // Every entry built in the constructor stores the same text as log and status message,
            // so the step text goes both to the log and to the status line.
            Log(Steps[CurrentStep].LogMessage);
            UpdateStatus(Steps[CurrentStep].StatusMessage);

            // Show text dots in Step Label and start timer
            StartTextDots();
        }

        /// <summary>
        /// Stops the step. Depending on the success state it will show a different status icon.
        /// </summary>
        /// <param name="step">The step.</param>
        /// <param name="Succeeded">if set to <c>true</c> [succeeded].</param>
        private void StopStep(StepIndex step, bool Succeeded)
        {
            int templateIndex = (int)step;

            if (!StepBusy)
            {
                throw new ApplicationException("Cannot Stop a step while a step has not been started");
            }

            // The step given must be the open one. ScriptThread passes StepDownloadHistory after
            // the worker has moved CurrentStep from generate to download, and StepGenerateHistory
            // when the worker never got a response and left the generate step open.
            if (CurrentStep != templateIndex)
            {
                throw new ApplicationException("Cannot Stop a step that has not been started. Stop the current step.");
            }

            // Cancel timer dots
            StopTextDots();

            // Show status
            if (Steps[CurrentStep].PictureBox != null)
            {
                // Success shows the check icon and failure shows the stop icon. StepBusy is
                // cleared in both cases, so the run can go on with the next step.
                if (Succeeded)
                {
                    ShowStatusImage(Steps[CurrentStep].PictureBox, 2);
                }
                else
                {
                    ShowStatusImage(Steps[CurrentStep].PictureBox, 3);
                }
            }

            StepBusy = false;
        }


        /// <summary>
        /// Clears all steps.
        /// </summary>
        private void ClearAllSteps()
        {
            // Runs on the UI thread at the start of each run. It hides every icon and removes the
            // skip suffixes left by the previous run.
            if (InvokeRequired)
                Invoke(new ClearAllStepsCallback(ClearAllSteps));
            else
            {
                // Foreach status step element
                foreach (StatusStepElement tmpStep in Steps)
                {
                    ShowStatusImage(tmpStep.PictureBox, 0);

                    // Strips the SkippedText or SkippedOnRetryText suffix so the label shows its
                    // designer text again for a new run.
                    int SkipIndex = tmpStep.Label.Text.LastIndexOf(SkippedText);
                    if (SkipIndex < 0) SkipIndex = tmpStep.Label.Text.LastIndexOf(SkippedOnRetryText);
                    if (SkipIndex > -1) tmpStep.Label.Text = tmpStep.Label.Text.Remove(SkipIndex);
                }
                // Also resets StepBusy, which is still true when the previous run ended through
                // ScriptFailedUnrecoverable without closing its step.
                StepBusy = false;
            }
        }

        /// <summary>
        /// Signature that ClearAllSteps uses when it has to marshal itself to the UI thread.
        /// </summary>
        private delegate void ClearAllStepsCallback();


        /// <summary>
        /// Writes the log message to the Log text box
        /// </summary>
        /// <param name="message">the log message</param>
        private void Log(string message)
        {
            // Each call opens the log file in append mode, writes one line and closes the file
            // again, so the file is complete up to the last message even if the process is killed.
            // The file line carries the date and time, while the window line carries only the
            // time, separated by a tab.
            if (InvokeRequired)
                Invoke(new LogCallback(Log), new object[] { message });
            else
            {
                // date time to string
                string dateTimeStr = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " ==> ";

                // write to logfile
                StreamWriter sw = new StreamWriter(LogPath, true);
                sw.WriteLine(dateTimeStr + message);
                sw.Flush();
                sw.Close();

                // Show log in window
                textBoxLogging.AppendText(DateTime.Now.ToLongTimeString() + "\t" + message + "\r\n");
            }
        }

        /// <summary>
        /// Shows the log.
        /// </summary>
        /// <param name="show">if set to <c>true</c> [show].</param>
        private void ShowLog(bool show)
        {
            // The window grows and shrinks by the height of the text box (182 pixels in the
            // designer) instead of leaving empty space. The constructor calls this with false, so
            // the form opens without the log area, and Details adds it back.
            textBoxLogging.Visible = show;
            if (!show)
            {
                Height -= textBoxLogging.Height;
                return;
            }
            Height += textBoxLogging.Height;
        }
        

        /// <summary>
        /// Signatures used to marshal Log and CloseApp to the UI thread.
        /// </summary>
        public delegate void LogCallback(string message);
        public delegate void CloseAppCallback();


        /// <summary>
        /// Gets the current procedure.
        /// </summary>
        private Procedure CurrentProcedure { get { return Procedures[CurrentProcedureIndex]; } }


        /// <summary>
        /// Marks the procedure succeeded.
        /// </summary>
        /// <param name="procedureIndex">Index of the template.</param>
        /// <returns>RetVal</returns>
        private RetVal MarkProcedureSucceeded(ProcedureIndex procedureIndex)
        {
            // Returns OK after the RestoreSucceeded stored procedure has run, SKIPPED when the
            // target database has no such procedure, and FAILED on any exception, which is logged.
            // Connection failures land in the catch as well.
            RetVal ret = RetVal.OK;

            try
            {
                using (SqlConnection connection = new SqlConnection(Procedures[(int)procedureIndex].DatabaseConnectionString))
                {
                    // Open connections
                    connection.Open();

                    // Create executable queries
                    #region RestoreSucceeded
                    // check if RestoreSucceeded procedure exists
                    using (SqlCommand checkCommand = new SqlCommand("select * from sysobjects where type = 'P' AND name = 'RestoreSucceeded'", connection))
                    {
                        checkCommand.CommandType = CommandType.Text;
                        // A CommandTimeout of 0 removes the time limit, so a slow database does
                        // not fail the step.
                        checkCommand.CommandTimeout = 0;
                        using (var reader = checkCommand.ExecuteReader())
                        {
                            // Any row from sysobjects of type P with this name means the stored
                            // procedure exists.
                            if (reader.Read())
                            {
                                // The reader must be closed before the next command runs on the
                                // same connection, because a SqlConnection without multiple active
                                // result sets allows only one open reader.
                                reader.Close();
                                using (SqlCommand command = new SqlCommand("EXECUTE RestoreSucceeded", connection))
                                {
                                    command.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // Skip the rest
                                ret = RetVal.SKIPPED;
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Log(string.Format("EXCEPTION (MarkProcedureSucceeded): {0}", ex.Message));
                ret = RetVal.FAILED;
            }

            return ret;
        }


        /// <summary>
        /// Retrieves the params.
        /// </summary>
        /// <returns>true if it succeeded, false otherwise</returns>
        private bool RetrieveParams()
        {
            try
            {
                // All lookups except the BO ones use the OS database. Its connection string throws
                // here if PreprocessThread found no server, and the outer catch then logs the
                // exception and fails preprocessing.
                using (SqlConnection connection = new SqlConnection(Procedures[(int)ProcedureIndex.OpenStore].DatabaseConnectionString))
                {
                    connection.Open();

                    // load in the WWW server
                    #region WWWServer
                    using (SqlCommand command = new SqlCommand("SELECT ParamValue AS MachineName FROM OESI_Param WHERE ParamName='OESI_OSCWWWServer'", connection))
                    {
                        command.CommandType = CommandType.Text;
                        command.CommandTimeout = 0;
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // If there are several rows, the last one wins. Without a row or
                                // value preprocessing fails here, as DownloadURL and
                                // DownloadDirectURL would throw "Data not initialized".
                                WWWServer = reader[0].ToString();                                
                            }
                        }
                    }
                    // An empty value counts as missing, just like no row at all.
                    if (WWWServer.Length < 1)
                    {
                        Log("ERROR: RetrieveParams -> No OESI_OSCWWWServer found in Openstore Db");
                        return false;
                    }
                    #endregion

                    // Each of the next two lookups has its own catch. A missing table or column is
                    // logged with a hint to run the datacom procedure and ends preprocessing,
                    // instead of producing the generic exception text.
                    try
                    {
                        // load in storeid
                        #region StoreId
                        using (SqlCommand command = new SqlCommand("SELECT SystemIdValue AS StoreId FROM OSSystemId WHERE SystemIdName='StoreId'", connection))
                        {
                            command.CommandType = CommandType.Text;
                            command.CommandTimeout = 0;
                            using (var reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // A NULL value ends preprocessing. No row at all leaves
                                    // StoreID at -1, which ZipFilePath and the URL getters reject
                                    // later.
                                    if (DBNull.Value == reader[0])
                                    {
                                        Log("ERROR: RetrieveParams -> No StoreId found in Openstore Db, please run initial load first");
                                        return false;
                                    }

                                    // Written through Procedures[(int)ProcedureIndex.OpenStore] so the value persists;
                                    // writing through CurrentProcedure would only change a copy.
                                    Procedures[(int)ProcedureIndex.OpenStore].StoreID = Convert.ToInt32(reader[0].ToString());
                                }
                            }
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        Log(string.Format("StoreId unknown. Please start datacom procedure first. (Internal Message: {0})", ex.Message));
                        return false;
                    }

                    try
                    {
                        // load in businessdate
                        #region BusinessDate
                        using (SqlCommand command = new SqlCommand("SELECT ISNULL(CONVERT(VARCHAR(8),DATEADD(month,-1,MAX(BusinessDate)),112),'20020220') FROM OSTransaction", connection))
                        {
                            command.CommandType = CommandType.Text;
                            command.CommandTimeout = 0;
                            using (var reader = command.ExecuteReader())
                            {
                                // The query returns the latest BusinessDate minus one month as
                                // eight digits in yyyymmdd form (style 112), or a fixed fallback
                                // string when the table is empty. An aggregate without GROUP BY
                                // always yields one row, so the NULL check below is only a last
                                // guard.
                                while (reader.Read())
                                {
                                    if (DBNull.Value == reader[0])
                                    {
                                        Log("ERROR: RetrieveParams -> No BusinessDate found in Openstore Db");
                                        return false;
                                    }

                                    // Only the OS procedure gets a BusinessDate, and DownloadURL
                                    // adds it to the request only for the OS prefix.
                                    Procedures[(int)ProcedureIndex.OpenStore].BusinessDate = reader[0].ToString();
                                }
                            }
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        Log(string.Format("BusinessDate unknown. Please start datacom procedure first. (Internal Message: {0})", ex.Message));
                        return false;
                    }

                    // check if it is using http or https
                    #region HTTP or HTTPS
                    try
                    {
                        using (SqlCommand command = new SqlCommand("SELECT ParamValue FROM OSParam WHERE ParamName='StoreCenterSupportsHTTPS'", connection))
                        {
                            command.CommandType = CommandType.Text;
                            command.CommandTimeout = 0;
                            using (var reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    if (DBNull.Value != reader[0])
                                    {
                                        // Only the exact string T switches to https. Any other
                                        // value, NULL, no row or a failing query keeps the scheme
                                        // as it was.
                                        if (reader[0].ToString() == "T")
                                            Protocol = "https";
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception)
                    {
                        // do nothing, default is set at http
                    }
                    #endregion

                    // check if OSDatabase needs to be loaded
                    #region IsRestoreNeeded Check OS
                    // check if storedprocedure exists
                    using (SqlCommand checkCommand = new SqlCommand("select * from sysobjects where type = 'P' AND name = 'IsRestoreNeeded'", connection))
                    {
                        // Without an IsRestoreNeeded procedure the restore is treated as needed.
                        // With it, a first column of 1 means needed and any other integer means
                        // not needed. A value that does not convert to an integer throws and fails
                        // preprocessing through the outer catch, and a result without rows leaves
                        // the flag unchanged.
                        using (var reader = checkCommand.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                reader.Close();
                                using (SqlCommand command = new SqlCommand("EXECUTE IsRestoreNeeded", connection))
                                {
                                    using (var procedureReader = command.ExecuteReader())
                                    {
                                        while (procedureReader.Read())
                                        {
                                            // With several rows, the last one decides.
                                            Procedures[(int)ProcedureIndex.OpenStore].IsProcedureNeeded = Convert.ToInt32(procedureReader[0].ToString()) == 1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // assume it is needed
                                Procedures[(int)ProcedureIndex.OpenStore].IsProcedureNeeded = true;
                            }
                        }
                    }
                    #endregion
                }

                // check if StoreLogixDb needs to be loaded
                #region IsRestoreNeeded Check BO
                using (SqlConnection connection = new SqlConnection(Procedures[(int)ProcedureIndex.StoreLogix].DatabaseConnectionString))
                {
                    // Check if connection can be made
                    bool CriticalError = false;
                    // Only a SqlException while opening is treated as the database being absent.
                    // In that case the BO procedure is marked not needed and preprocessing still
                    // succeeds.
                    try { connection.Open(); }
                    catch (SqlException) 
                    { 
                        Log("Cannot open Storelogix database: assuming it is not needed to import data into it.");
                        Procedures[(int)ProcedureIndex.StoreLogix].IsProcedureNeeded = false;
                        CriticalError = true;
                    }

                    if (!CriticalError)
                    {
                        // get store id of database
                        using (SqlCommand command = new SqlCommand("SELECT CONVERT(INT, ParamValue) AS StoreId FROM OESI_Param where ParamName='StoreId'", connection))
                        {
                            command.CommandType = CommandType.Text;
                            command.CommandTimeout = 0;
                            using (var reader = command.ExecuteReader())
                            {
                                // ParamValue is converted to int on the server. A non-numeric
                                // value raises a SqlException that fails preprocessing through the
                                // outer catch.
                                while (reader.Read())
                                {
                                    if (DBNull.Value == reader[0])
                                    {
                                        Log("ERROR: RetrieveParams -> No StoreId found in Storelogix Db, please run initial load first");
                                        return false;
                                    }

                                    Procedures[(int)ProcedureIndex.StoreLogix].StoreID = Convert.ToInt32(reader[0].ToString());
                                }
                            }
                        }

                            
                        // check if storedprocedure exists
                        using (SqlCommand checkCommand = new SqlCommand("select * from sysobjects where type = 'P' AND name = 'IsRestoreNeeded'", connection))
                        {
                            using (var reader = checkCommand.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    reader.Close();
                                    using (SqlCommand command = new SqlCommand("EXECUTE IsRestoreNeeded", connection))
                                    {
                                        using (var procedureReader = command.ExecuteReader())
                                        {
                                            while (procedureReader.Read())
                                            {
                                                Procedures[(int)ProcedureIndex.StoreLogix].IsProcedureNeeded =
                                                    Convert.ToInt32(procedureReader[0].ToString()) == 1;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // assume it is needed
                                    Procedures[(int)ProcedureIndex.StoreLogix].IsProcedureNeeded = true;
                                }
                            }
                        }
                    }
                }
                #endregion
            
            }
            catch (Exception ex)
            {
                Log(string.Format("EXCEPTION (RetrieveParams): {0}", ex.Message));
                return false;
            }

            // Reached only when no lookup returned false and no exception escaped. ScriptThread
            // treats a false result as an unrecoverable failure of the whole run.
            return true;
        }


        /// <summary>
        /// Thread for preprocessing, retrieve machine name, Id and Businessdate etc.
        /// </summary>
        private void PreprocessThread()
        {
            // Reset first so that an early return leaves PreprocessingDone false for ScriptThread,
            // which reads it after Join.
            PreprocessingDone = false;

            // clean up working folder, so no old files are imported
            DeleteXMLFiles();

            // Retrieve the database server from the ODBC settings
            DatabaseServer = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ODBC\ODBC.INI\OpenStore", "Server", "");

            // Reset status
            UpdateStatus("");

            // Retrieve parameters
            if (!RetrieveParams()) return;

            // Set only after RetrieveParams has succeeded, and only after the stale XML files are
            // gone and DatabaseServer is read.
            PreprocessingDone = true;
        }


        /// <summary>
        /// Preprocessing thread that unzips history files
        /// </summary>
        private void UnzipHistoryThread()
        {
            // Reset at entry so that a result from the previous procedure cannot carry over into
            // this one.
            UnzipHistorySucceeded = false;

            try
            {
                // Update Status
                UpdateProgress(0);
                UpdateProgressStyle(ProgressBarStyle.Marquee);

                // Unzip
                if (Unzip(CurrentProcedure.ZipFilePath))
                {
                    // An exit code of 0 from the unzip tool is not enough. Every non-optional XML
                    // file for this procedure's StoreID must also exist in the working folder.
                    if (XMLFilesThere()) UnzipHistorySucceeded = true;
                    else
                    {
                        UnzipHistorySucceeded = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as the unzip executable not being found, is logged and
                // leaves the flag false.
                Log(string.Format("ERROR: Unzip History failed -> Message: {0}", ex.Message));

                // Update Status
                UpdateProgress(0);
                UpdateProgressStyle(ProgressBarStyle.Continuous);
                return;
            }


            // Update Status
            UpdateProgress(0);
            UpdateProgressStyle(ProgressBarStyle.Continuous);
        }


        /// <summary>
        /// Preprocessing thread that downloads a file from a URL
        /// </summary>
        private void DownloadFileThread(object parameters)
        {
            // The parameter arrives as object[] { primary URL, fallback URL, destination path },
            // built by ScriptThread from DownloadURL, DownloadDirectURL and ZipFilePath. All three
            // flags are reset so that ScriptThread can tell where things stopped.
            // GenerateDownloadFileSucceeded means a response arrived, and DownloadFileSucceeded
            // means the file was written completely.
            GenerateDownloadFileSucceeded = false;
            DownloadRetried = false;
            DownloadFileSucceeded = false;
            object[] param = (object[])parameters;
            string destinationPath = (string)param[2];

            // At most two attempts are made. A failure on the first attempt is logged and the loop
            // continues. A failure on the second ends the thread with DownloadFileSucceeded false.
            for (int TryNumber = 0; TryNumber < 2; TryNumber++)
            {
                // TryNumber 0 takes param[0], the URL of the generating page. TryNumber 1 takes
                // param[1], the URL of the zip file itself.
                string url = (string)param[TryNumber == 0 ? 0 : 1];

                Log(string.Format("Call URL: {0}", url));
                try
                {
                    // Update Status
                    UpdateProgress(0);
                    UpdateProgressStyle(ProgressBarStyle.Marquee);

                    // Create http request
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.KeepAlive = true;
                    // 1,800,000 ms is 30 minutes for GetResponse to return. This wait covers the
                    // generate step, which lasts until the server answers.
                    request.Timeout = 1800000;

                    // Do http request
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        // GetResponse returning means the server answered, so the generate step
                        // counts as done. From here this worker thread, not ScriptThread, closes
                        // the generate step and opens the download step, unless a first attempt
                        // that broke while streaming did so already: its retry goes on in the
                        // open download step.
                        bool generateStepOpen = !GenerateDownloadFileSucceeded;
                        GenerateDownloadFileSucceeded = true;
                        UpdateProgressStyle(ProgressBarStyle.Continuous);

                        // (Attempt 1 just finished - skip new step)
                        if (generateStepOpen && DownloadRetried)
                            SkipCurrentStep(true);
                        else if (generateStepOpen) // (Finished)
                            StopStep((StepIndex)CurrentStep, true);

                        Log(string.Format("Save result to: {0}", destinationPath));

                        // (Next step to start - download file)
                        if (generateStepOpen) StartStep((StepIndex)CurrentStep + 1);

                        // transfer to file stream
                        long bytes = response.ContentLength;
                        // Counts the bytes written so far. bytes holds the announced
                        // ContentLength, which is -1 when the server sends none; the bar then
                        // stays at 0 for the whole transfer.
                        int totalBytesRead = 0;

                        // reponse stream
                        using (Stream httpResponseStream = response.GetResponseStream())
                        {
                            // file stream
                            using (
                                FileStream fh = new FileStream(destinationPath, FileMode.Create, FileAccess.Write)
                                )
                            {
                                // buffer
                                byte[] buffer = new byte[32768];

                                // First read from httpResponse stream
                                int downloadCount = httpResponseStream.Read(buffer, 0, buffer.Length);
                                // Read returns 0 only at the end of the stream, which ends the
                                // loop. A first read of 0 creates an empty file and still counts
                                // as success.
                                totalBytesRead += downloadCount;
                                while (downloadCount > 0)
                                {
                                    // write to file stream
                                    fh.Write(buffer, 0, downloadCount);

                                    // update status
                                    if (bytes > 0)
                                    {
                                        // Example: 65,536 of 1,000,000 bytes gives 6.5536, which
                                        // Convert.ToInt32 rounds to 7. Math.Min keeps a server
                                        // that sends more than it announced from pushing the value
                                        // past 100.
                                        double percentage = Math.Min(100, (double)totalBytesRead * 100 / bytes);
                                        UpdateProgress(Convert.ToInt32(percentage));
                                    }

                                    // Next read from httpResponse stream
                                    downloadCount = httpResponseStream.Read(buffer, 0, buffer.Length);
                                    totalBytesRead += downloadCount;
                                }
                            }
                        }


                    }
                }
                catch (Exception ex)
                {
                    // A broken first attempt leaves a partly written file behind. The second
                    // attempt opens it with FileMode.Create, which truncates it before writing.
                    if (TryNumber == 0)
                    {
                        Log(string.Format("Download FAILED (1st attempt): Url={0}, Destination={1} -> Message: {2}", url, destinationPath, ex.Message));
                        Log("Initiating new attempt: Download the file directly");
                        // When the first attempt failed before any response, DownloadRetried makes
                        // the second attempt mark the generate step as skipped on retry instead of
                        // succeeded.
                        DownloadRetried = true;
                    }
                    else
                    {
                        Log(string.Format("LAST ATTEMPT: Download FAILED: Url={0}, Destination={1} -> Message: {2}", url, destinationPath, ex.Message));

                        // Update Status
                        UpdateProgress(0);
                        UpdateProgressStyle(ProgressBarStyle.Continuous);
                        return;
                    }
                    continue; // Next download attempt
                }
                // The loop ends at the first attempt that streamed the whole response, so the
                // fallback URL is used only after a failure.
                break; // exit retry loop
            }
            
            // Reached only through the break above, so one of the two attempts wrote the file
            // completely.
            DownloadFileSucceeded = true;
            UpdateProgress(0);
            UpdateProgressStyle(ProgressBarStyle.Continuous);
        }

        /// <summary>
        /// Appended to a step label by SkipCurrentStep. ClearAllSteps searches for either text to
        /// strip it again.
        /// </summary>
        private const string SkippedText = " (skipped)";
        private const string SkippedOnRetryText = " (skipped on retry)";



        /// <summary>
        /// Thread that drops all tables of a procedure
        /// </summary>
        private void DropTablesThread()
        {
            // The flag is reset together with the progress bar. The step reports progress per
            // table, so the bar climbs in steps of 100 divided by the table count.
            DropTablesSucceeded = false; UpdateProgress(0); UpdateProgressStyle(ProgressBarStyle.Continuous);

            try
            {
                using (SqlConnection connection = new SqlConnection(CurrentProcedure.DatabaseConnectionString))
                {
                    // open connection
                    connection.Open();

                    int amountDone = 0;

                    for (int TableNameIndex = 0; TableNameIndex < CurrentProcedure.TableNamesCount; TableNameIndex++)
                    {
                        bool isOptional;
                        Procedure tmpProcedure = CurrentProcedure;
                        string tableName = tmpProcedure.GetTableNameAt(TableNameIndex, out isOptional);
                        // The drop targets the Sc table: for example, Transaction becomes
                        // OSTransaction and then ScOSTransaction. The existence test turns the
                        // drop into a no-op when the table is absent, so a repeated run does not
                        // fail on tables that are already gone.
                        string insertTableName = CurrentProcedure.Prefix + tableName;
                        string scTableName = "Sc" + insertTableName;
                        // Generate drop command
                        string dropCommand = "if exists (select * from dbo.sysobjects where id = object_id(N'[" + scTableName + "]')" +
                                             " and OBJECTPROPERTY(id, N'IsUserTable') = 1) DROP TABLE [dbo].[" + scTableName + "]";

                        // log
                        Log(String.Format("Dropping Table: {0}", scTableName));

                        // sql command
                        SqlCommand command = new SqlCommand(dropCommand, connection);
                        command.CommandType = CommandType.Text;
                        command.CommandTimeout = 0;

                        // execute drop command
                        command.ExecuteNonQuery();

                        // update progress
                        amountDone++;
                        // Example for the 41 OS tables: after 10 tables, 10 * 100 / 41 = 24.39,
                        // shown as 24. The last table gives exactly 100.
                        double percentage = ((double)amountDone * 100 / CurrentProcedure.TableNamesCount);
                        UpdateProgress(Convert.ToInt32(percentage));
                    }
                }
            }
            catch (Exception ex)
            {
                // The first failing drop ends the loop, and tables dropped before it stay dropped.
                Log(string.Format("Drop Tables FAILED -> Message: {0}", ex.Message));

                // Update Status
                UpdateProgress(0);
                UpdateProgressStyle(ProgressBarStyle.Continuous);
                return;
            }

            // everything done
            DropTablesSucceeded = true;
            UpdateProgress(0);
            UpdateProgressStyle(ProgressBarStyle.Continuous);
        }


        /// <summary>
        /// Thread that imports XML files to database
        /// </summary>
        private void XMLBulkLoadThread()
        {
            // Tries the version 4.0 bulk load COM object first and falls back to 3.0 when the
            // object cannot be created or fails with an error other than one raised inside an
            // invoked member. Done ends the loop once a version has gone through all tables, and
            // Break ends it on a fatal error.
            XMLBulkLoadSucceeded = false;

            bool Done = false;
            bool Break = false;
            int minXMLBulkLoadVersion = 3;
            // Trace: if version 4 cannot be created, a warning is logged and version 3 is tried.
            // If version 3 cannot be created either, Break is set and the loop ends without any
            // import.
            for (int version = 4; version >= minXMLBulkLoadVersion && !Done && !Break; version--)
            {
                // Update Status
                UpdateProgress(0);
                UpdateProgressStyle(ProgressBarStyle.Continuous);

                // Check installation of XMLBulkLoad object
                string progID = String.Format("SQLXMLBULKLOAD.SQLXMLBulkLoad.{0}.0", version);
                Type XMLBulkLoadType = null;
                object XMLBulkLoadInstance = null;
                try
                {
                    // Create XMLBulkLoad object: CreateObject activates the COM class of the
                    // ProgID, or a managed class with that [ProgId] in the program's folder, and
                    // throws when there is none.
                    XMLBulkLoadInstance = Interaction.CreateObject(progID);
                    XMLBulkLoadType = XMLBulkLoadInstance.GetType();
                }
                catch
                {
                    XMLBulkLoadType = null;
                }
                // A null type means creation failed for this version. Only the oldest version
                // turns that into a fatal error.
                if (null == XMLBulkLoadType)
                {
                    if (version == minXMLBulkLoadVersion)
                    {
                        Log(String.Format("XMLBulkLoadThread Error -> No XMLBulkLoad object installed"));
                        Break = true;
                        continue;
                    }
                    Log(String.Format("XMLBulkLoad Warning -> XMLBulkLoad {0}.0 not installed. Trying previous XMLBulkLoad version.", version));
                    continue;
                }

                try
                {
                    // Members are set by name through InvokeMember, because the object is created
                    // from a ProgID and has no compile-time type here.
                    BindingFlags memberFlags = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

                    // Set ConnectionString
                    XMLBulkLoadType.InvokeMember("ConnectionString",
                        BindingFlags.SetProperty | memberFlags, null, XMLBulkLoadInstance,
                        new object[] { ConnectionStringXMLPrefix + CurrentProcedure.DatabaseConnectionString });

                    // Set bulk load options
                    XMLBulkLoadType.InvokeMember("ForceTableLock",
                        BindingFlags.SetProperty | memberFlags, null, XMLBulkLoadInstance, new object[] { true });
                    // SchemaGen makes the bulk load create the tables described by the schema
                    // before loading. SGUseID and ForceTableLock are switched on as well.
                    XMLBulkLoadType.InvokeMember("SchemaGen",
                        BindingFlags.SetProperty | memberFlags, null, XMLBulkLoadInstance, new object[] { true });
                    XMLBulkLoadType.InvokeMember("SGUseID",
                        BindingFlags.SetProperty | memberFlags, null, XMLBulkLoadInstance, new object[] { true });

                    // Amount done
                    int done = 0;

                    // Loop over tables
                    for (int nameIndex = 0; nameIndex < CurrentProcedure.TableNamesCount && !Break; nameIndex++)
                    {
                        bool isOptional;
                        Procedure tmpProcedure = CurrentProcedure;
                        string tableName = tmpProcedure.GetTableNameAt(nameIndex, out isOptional);
                        // The file name is built exactly as in XMLFilesThere. For example, table
                        // Transaction with StoreID 12 reads OSTransactionForStoreId12.xml from the
                        // working folder.
                        string insertTableName = CurrentProcedure.Prefix + tableName;

                        // calculate Storeid dependend filename
                        string filePath = WorkingFolder + @"\" + insertTableName + @"ForStoreId" + CurrentProcedure.StoreID + ".xml";

                        // Optional files
                        if (isOptional && !File.Exists(filePath))
                        {
                            // An optional table (a name with a leading @) without a file is logged
                            // and still counted as done, so progress still reaches 100.
                            Log(String.Format("XMLBulkLoading Table: {0} --> Skipped (optional)", insertTableName));
                        }
                        else
                        {
                            // Log
                            Log(String.Format("XMLBulkLoading Table: {0}", insertTableName));

                            // import the file (check if file exists, otherwise it is an error)
                            if (File.Exists(filePath))
                            {
                                // wait a little to make sure file is really on disk
                                Thread.Sleep(500);

                                // Execute takes the schema path first and the data file second.
                                // For the OS procedure the schema is OSHistory.xsd in the restore
                                // folder.
                                XMLBulkLoadType.InvokeMember("Execute",
                                    BindingFlags.InvokeMethod | memberFlags, null, XMLBulkLoadInstance,
                                    new object[]
                                        {
                                            RestoreFolder + "\\" + CurrentProcedure.Prefix + "History.xsd",
                                            filePath
                                        });

                                // delete files
                                File.Delete(filePath);
                            }
                            else
                            {
                                // A required file missing at this point sets Break and leaves the
                                // table loop. Files loaded before it have already been deleted, so
                                // a new import needs a fresh unzip.
                                Log(string.Format("Error in XMLBulkLoad: Cannot find file {0}", filePath));
                                Break = true;
                                break;
                            }
                        }

                        // update amount done
                        done++;

                        // Update progress
                        double percentage = ((double)done * 100 / CurrentProcedure.TableNamesCount);
                        UpdateProgress(Convert.ToInt32(percentage));
                    }
                    // Done is set even after a missing-file break. Break still marks the thread as
                    // failed below.
                    Done = true;
                }
                catch (System.Reflection.TargetInvocationException tiex)
                {
                    // An error raised inside an invoked member, such as Execute, arrives wrapped
                    // in this exception. Its inner message is logged and no older version is
                    // tried.
                    Log(string.Format("XMLBulkLoadThread FAILED -> Message: {0}", tiex.InnerException.Message));
                    Break = true;
                }
                catch (Exception ex)
                {
                    // Any other error (for example setting a property) falls back to the next
                    // older version, unless this is already the oldest.
                    if (version == minXMLBulkLoadVersion)
                    {
                        Log(string.Format("XMLBulkLoadThread FAILED -> Message: {0}", ex.Message));
                        Break = true;
                    }
                    else
                    {
                        Log(String.Format("XMLBulkLoad Warning -> XMLBulkLoad {0}.0 failed. Trying previous XMLBulkLoad version. (Message: {1})", version, ex.Message));
                    }
                }
                finally
                {
                    // Release object (only a COM object has a reference count to release)
                    if (XMLBulkLoadInstance != null && Marshal.IsComObject(XMLBulkLoadInstance))
                        Marshal.ReleaseComObject(XMLBulkLoadInstance);
                }
            }

            // Update Status
            UpdateProgress(0);
            UpdateProgressStyle(ProgressBarStyle.Continuous);

            // Success requires that no path set Break. The loop can only end without Done in the
            // version 3 branches, and those always set Break.
            if (Break) return;
            
            // everything done
            XMLBulkLoadSucceeded = true;
        }


        /// <summary>
        /// Thread that restores the history files with OSQL
        /// </summary>
        private void RestoreHistoryThread()
        {
            // Runs the procedure's restore script with osql against the database named in the
            // Procedure. A non-zero exit code or an exception ends the step as failed, and the
            // osql output is then in SQLLogFilePath.
            RestoreHistorySucceeded = false;

            // Update Status
            UpdateProgress(0);
            UpdateProgressStyle(ProgressBarStyle.Marquee);

            try
            {
                // Execute
                if (!OSQL(DatabaseServer, CurrentProcedure.DatabaseName, CurrentProcedure.SQLFilePath, CurrentProcedure.SQLLogFilePath))
                {
                    Log(String.Format("Restore History FAILED -> See log file: {0}", CurrentProcedure.SQLLogFilePath));

                    // Update Status
                    UpdateProgress(0);
                    UpdateProgressStyle(ProgressBarStyle.Continuous);
                    return;
                }
            }
            catch (Exception ex)
            {
                Log(string.Format("Restore History FAILED -> Message: {0}", ex.Message));

                // Update Status
                UpdateProgress(0);
                UpdateProgressStyle(ProgressBarStyle.Continuous);
                return;
            }


            // everything done
            RestoreHistorySucceeded = true; UpdateProgress(0); UpdateProgressStyle(ProgressBarStyle.Continuous);
        }


        /// <summary>
        /// Starts the script
        /// </summary>
        private void StartScript()
        {
            // Reset Current step index
            CurrentStep = -1;

            // Clear Log Box
            textBoxLogging.Clear();

            // if we allready have a log file, delete it, we'll start a new one
            if (File.Exists(LogPath)) File.Delete(LogPath);

            // start script thread
            scriptThread = new Thread(new ThreadStart(ScriptThread));
            // A background thread does not keep the process alive, so closing the window also ends
            // a running import.
            scriptThread.IsBackground = true;
            scriptThread.Start();

            // no more start button
            buttonStart.Text = "&Abort";
            // With /noabort the Start/Abort button is disabled. SetButtonText changes only its
            // text at the end of the run, so the button stays disabled afterwards.
            if (NoAbortAllowed)
                buttonStart.Enabled = false;
            buttonClose.Enabled = false;
        }


        /// <summary>
        /// Main thread that will loop over all the steps that have to be taken.
        /// </summary>
        private void ScriptThread()
        {
            // Clear All Steps
            ClearAllSteps();

            // Runs preprocessing, then seven steps per procedure in Procedures order. Every step
            // is started even when skipped, so each one ends with an icon. A failed preprocessing
            // ends the run (and the program under /closealways); a failed procedure only skips
            // its own remaining steps.
            UpdateStatus("Started");
            Log("Started");

            // Becomes true on the first failed step and selects the Ready text with the support
            // hint at the end. It does not stop the loop.
            bool ProcedureFailed = false;

            // Preprocessing
            StartStep(StepIndex.Preprocess);
            // CmdThread is kept in a field so that StopScript can abort the worker that is
            // currently running. Join makes this thread wait until the worker has finished.
            CmdThread = new Thread(new ThreadStart(PreprocessThread));
            CmdThread.IsBackground = true;
            CmdThread.Start();
            CmdThread.Join();
            if (!PreprocessingDone)
            {
                ProcedureFailed = true;
                // ScriptFailedUnrecoverable marks the Preprocess icon as failed but does not call
                // StopStep. ClearAllSteps resets StepBusy at the start of the next run.
                ScriptFailedUnrecoverable();
                if (AutoCloseAlways) CloseApp();
                return;
            }
            // PreprocessingDone is always true here, so the Preprocess step closes as succeeded.
            StopStep(StepIndex.Preprocess, PreprocessingDone);

            // start procedure loops
            CurrentProcedureIndex = 0;
            // CurrentProcedureIndex drives CurrentProcedure, which returns a copy of the struct on
            // every access. All steps of one procedure run before the index moves on.
            while (CurrentProcedureIndex < Procedures.Length)
            {
                Log(string.Format("*** Start of {0} steps ***", CurrentProcedure.Name.ToUpper()));

                // This local flag decides whether the procedure goes ahead in this run. Each
                // failed step clears it, so the remaining steps of the procedure are skipped,
                // while Procedures keeps the value from RetrieveParams.
                bool IsProcedureNeeded = CurrentProcedure.IsProcedureNeeded;

                // Generate History
                StartStep(CurrentProcedure.StepGenerateHistory);
                        
                if (IsProcedureNeeded)
                {
                    Procedure procedure = CurrentProcedure;
                    // A zip already present at ZipFilePath is reused. Generate and download are
                    // both shown as skipped, and the unzip step takes that file.
                    if (File.Exists(procedure.ZipFilePath))
                    {
                        // Wait a little to make sure the file is actually on disk
                        Thread.Sleep(500);
                        Log(String.Format("{0} Zip file already downloaded", CurrentProcedure.Prefix));
                        Log(String.Format("Generate {0} History: Skipped", CurrentProcedure.Prefix));
                        SkipCurrentStep();
                        StartStep(CurrentProcedure.StepDownloadHistory);
                        Log(String.Format("Download {0} History: Skipped", CurrentProcedure.Prefix));
                        SkipCurrentStep();
                    }
                    else
                    {
                        // The worker itself closes the generate step and opens the download step
                        // once the server answers. This thread therefore learns which step is open
                        // only from the two result flags.
                        CmdThread = new Thread(new ParameterizedThreadStart(DownloadFileThread));
                        CmdThread.IsBackground = true;
                        Thread newThread = CmdThread;
                        Object[] args = new Object[] { CurrentProcedure.DownloadURL, CurrentProcedure.DownloadDirectURL, CurrentProcedure.ZipFilePath };
                        newThread.Start(args);
                        CmdThread.Join();
                        // No response on either attempt means the generate step is still open, so
                        // that is the step stopped as failed.
                        if (!GenerateDownloadFileSucceeded)
                        {
                            ProcedureFailed = true;
                            StopStep(CurrentProcedure.StepGenerateHistory, false);
                            ScriptFailedRecoverable();
                            IsProcedureNeeded = false;
                        }
                        else
                        {
                            // A response arrived but the file was not completed. The worker has
                            // already moved to the download step, so that step is stopped as
                            // failed.
                            if (!DownloadFileSucceeded)
                            {
                                ProcedureFailed = true;
                                StopStep(CurrentProcedure.StepDownloadHistory,false);
                                ScriptFailedRecoverable();
                                IsProcedureNeeded = false;
                            }
                            else
                            {
                                // On success the worker has already closed the generate step, so
                                // only the download step is closed here.
                                StopStep(CurrentProcedure.StepDownloadHistory, true);
                            }
                        }
                    }
                }
                else
                {
                    Log(String.Format("*** {0} Restore procedure not needed ***", CurrentProcedure.Prefix));

                    Log(String.Format("Generate {0} History: Skipped", CurrentProcedure.Prefix));
                    SkipCurrentStep();
                    StartStep(CurrentProcedure.StepDownloadHistory);
                    Log(String.Format("Download {0} History: Skipped", CurrentProcedure.Prefix));
                    SkipCurrentStep();
                }


                // Unzip History
                StartStep(CurrentProcedure.StepUnzipHistory);
                if (IsProcedureNeeded)
                {
                    Procedure tmpProcedure = CurrentProcedure;
                    // The zip must exist at this point, either downloaded or reused. Otherwise the
                    // unzip step fails and every later step of this procedure is skipped.
                    if (File.Exists(tmpProcedure.ZipFilePath))
                    {
                        // Wait a little to make sure the file is actually on disk
                        Thread.Sleep(500);
                        CmdThread = new Thread(new ThreadStart(UnzipHistoryThread));
                        CmdThread.IsBackground = true;
                        CmdThread.Start();
                        CmdThread.Join();
                        // Whether unzipping succeeded or not, the zip is renamed below to a
                        // .lorrolio backup, so a later run downloads it again instead of reusing
                        // it.
                        if (!UnzipHistorySucceeded)
                        {
                            ProcedureFailed = true;
                            ScriptFailedRecoverable();
                            IsProcedureNeeded = false;
                        }

                        // Move ZIP file
                        BackupFileIfExists(CurrentProcedure.ZipFilePath);

                        StopStep(CurrentProcedure.StepUnzipHistory, UnzipHistorySucceeded);
                    }
                    else
                    {
                        ProcedureFailed = true;
                        StopStep(CurrentProcedure.StepUnzipHistory, false);
                        ScriptFailedRecoverable();
                        IsProcedureNeeded = false;
                        Log(string.Format("ERROR: Cannot find file: {0}", CurrentProcedure.ZipFilePath));
                    }
                }
                else
                {
                    Log(String.Format("Unzip {0} History: Skipped", CurrentProcedure.Prefix));
                    SkipCurrentStep();
                }
                

                // Drop Tables
                StartStep(CurrentProcedure.StepDropTables);
                // Drop, import, restore and mark each check the local flag again, so a failure in
                // any of them skips every later step of this procedure.
                if (IsProcedureNeeded)
                {
                    CmdThread = new Thread(new ThreadStart(DropTablesThread));
                    CmdThread.IsBackground = true;
                    CmdThread.Start();
                    CmdThread.Join();
                    if (!DropTablesSucceeded)
                    {
                        ProcedureFailed = true;
                        ScriptFailedRecoverable();
                        IsProcedureNeeded = false;
                    }
                    StopStep(CurrentProcedure.StepDropTables, DropTablesSucceeded);
                }
                else
                {
                    Log(String.Format("Drop {0} tables: Skipped", CurrentProcedure.Prefix));
                    SkipCurrentStep();
                }
                


                // XMLBulkload
                StartStep(CurrentProcedure.StepImportXMLFiles);
                if (IsProcedureNeeded)
                {
                    CmdThread = new Thread(new ThreadStart(XMLBulkLoadThread));
                    CmdThread.IsBackground = true;
                    CmdThread.Start();
                    CmdThread.Join();
                    if (!XMLBulkLoadSucceeded)
                    {
                        ProcedureFailed = true;
                        ScriptFailedRecoverable();
                        IsProcedureNeeded = false;
                    }
                    StopStep(CurrentProcedure.StepImportXMLFiles, XMLBulkLoadSucceeded);
                }
                else
                {
                    Log(String.Format("XML {0} Bulk Load: Skipped", CurrentProcedure.Prefix));
                    SkipCurrentStep();
                }
                

                // Restore History
                StartStep(CurrentProcedure.StepRestoreData);
                if (IsProcedureNeeded)
                {
                    CmdThread = new Thread(new ThreadStart(RestoreHistoryThread));
                    CmdThread.IsBackground = true;
                    CmdThread.Start();
                    CmdThread.Join();
                    if (!RestoreHistorySucceeded)
                    {
                        ProcedureFailed = true;
                        ScriptFailedRecoverable();
                        IsProcedureNeeded = false;
                    }
                    StopStep(CurrentProcedure.StepRestoreData, RestoreHistorySucceeded);
                }
                else
                {
                    Log(String.Format("Restore {0} History: Skipped", CurrentProcedure.Prefix));
                    SkipCurrentStep();
                }
                

                // Mark as Succeeded in database
                StartStep(CurrentProcedure.StepMarkSuccessfulInDatabase);
                if (IsProcedureNeeded)
                {
                    // The cast requires ProcedureIndex to follow the order of Procedures.
                    RetVal ret = MarkProcedureSucceeded((ProcedureIndex)CurrentProcedureIndex);
                    if (ret == RetVal.FAILED)
                    {
                        ProcedureFailed = true;
                        ScriptFailedRecoverable();
                        IsProcedureNeeded = false;
                    }
                    // A database without RestoreSucceeded gets a skipped icon instead of a check.
                    // A FAILED result reaches StopStep with false after the failure handling.
                    if (ret == RetVal.SKIPPED)
                    {
                        SkipCurrentStep();
                    }
                    else
                    {
                        StopStep(CurrentProcedure.StepMarkSuccessfulInDatabase, ret == RetVal.OK);
                    }
                }
                else
                {
                    Log(String.Format("Mark successful in {0} database: Skipped", CurrentProcedure.Prefix));
                    SkipCurrentStep();
                }
                


                // Start next procedure
                CurrentProcedureIndex++;
            }

            // ready
            if (ProcedureFailed)
            {
                Log("Ready (there has been an error, please contact the support department)");
                UpdateStatus("Ready (there has been an error, please contact the support department)");
            }
            else
            {
                Log("Ready");
                UpdateStatus("Ready");

                // Closes only when neither procedure failed. /closealways below closes in either
                // case. A closed window takes no more calls, so the thread ends there.
                if (AutoCloseOnSuccess) { CloseApp(); return; }
            }

            // Reached after a failed run, or after a successful one when /closeonsuccess was not
            // given.
            if (AutoCloseAlways) { CloseApp(); return; }
            
            // no more abort button
            SetButtonText("&Start");
        }

        /// <summary>
        /// Method that is called when the script fails unrecoverably.
        /// </summary>
        private void ScriptFailedUnrecoverable()
        {
            // Log
            Log("Failed unrecoverable");

            // update status
            UpdateStatus("Failed unrecoverable\r\n");
            UpdateProgress(0);
            UpdateProgressStyle(ProgressBarStyle.Continuous);
            // Shows the stop icon on the step that was running, which on this path is Preprocess.
            ShowStatusImage(Steps[CurrentStep].PictureBox, 3);
            StopTextDots();

            // no more abort button
            SetButtonText("&Start");
        }


        /// <summary>
        /// Method that is called when the script fails but is recoverable (i.e.:Next procedure could be a success)
        /// </summary>
        private void ScriptFailedRecoverable()
        {
            // The name of the current procedure tells the user which of the two failed. The run
            // goes on with the next procedure.
            string message = string.Format("Current Procedure ({0}) failed", CurrentProcedure.Name);
            // Log
            Log(message);

            // update status
            UpdateStatus(message + "\r\n");
            UpdateProgress(0);
            UpdateProgressStyle(ProgressBarStyle.Continuous);
            // The bounds check keeps a call made while no step is open (CurrentStep -1) from
            // indexing outside Steps.
            if (CurrentStep > -1 && CurrentStep < Steps.Length) ShowStatusImage(Steps[CurrentStep].PictureBox, 3);
            StopTextDots();
        }


        /// <summary>
        /// Stops the script
        /// </summary>
        private void StopScript()
        {
            // Abort procedure
            if (scriptThread != null) scriptThread.Abort();
            // The script thread and its current worker are aborted first, then any running unzip
            // or osql process is killed. Aborting the thread that waits for a process does not end
            // the process itself.
            if (CmdThread != null) CmdThread.Abort();
            if (UnzipProcess != null) UnzipProcess.Kill();
            if (OSQLProcess != null) OSQLProcess.Kill();

            Log("Aborted");
            UpdateStatus("Aborted\r\n");
            UpdateProgress(0);
            UpdateProgressStyle(ProgressBarStyle.Continuous);
            // set current step to fail
            ShowStatusImage(Steps[CurrentStep].PictureBox, 3);
            // Closes the open step as failed and clears StepBusy, so Start can launch a new run.
            StopStep((StepIndex)CurrentStep, false);

            StopTextDots();

            // no more abort button
            SetButtonText("&Start");
        }

        // Helper functions

        /// <summary>
        /// Deletes the XML files in the working folder
        /// </summary>
        private void DeleteXMLFiles()
        {
            // if directory does not exist, we might as well stop
            DirectoryInfo directory = new DirectoryInfo(WorkingFolder);
            // Only *.xml files directly in the working folder are removed; zip files and .lorrolio
            // backups stay. A missing folder means there is nothing to delete.
            if (!directory.Exists) return;

            // retrieve files
            FileInfo[] files = directory.GetFiles("*.xml");
            if (files.Length>0) Log(string.Format("Deleting XML files from {0}", WorkingFolder));

            // delete each file
            foreach (FileInfo file in files)
            {
                File.Delete(file.FullName);
            }
        }


        /// <summary>
        /// Checks if all the files are there
        /// </summary>
        /// <returns>true or false</returns>
        private bool XMLFilesThere()
        {
            // Returns false at the first missing required file and true when all of them exist;
            // optional names are not checked. Each file found costs a 500 ms pause, so the 41 OS
            // tables take at least 20.5 seconds.
            for (int TableNameIndex = 0; TableNameIndex < CurrentProcedure.TableNamesCount; TableNameIndex++)
            {
                bool isOptional;
                Procedure tmpProcedure = CurrentProcedure;
                string tableName = tmpProcedure.GetTableNameAt(TableNameIndex, out isOptional);
                tableName = CurrentProcedure.Prefix + tableName;
                string filePath = WorkingFolder + @"\" + tableName + @"ForStoreId" + CurrentProcedure.StoreID + ".xml";
                if (!isOptional)
                {
                    if (!File.Exists(filePath)) return false;
                    Thread.Sleep(500);
                }
            }
            return true;
        }


        /// <summary>
        /// Backups the file if it exists
        /// </summary>
        /// <param name="path">path of the file</param>
        private void BackupFileIfExists(string path)
        {
            // check if file exists
            if (File.Exists(path))
            {
                // Wait a little to make sure the file is actually on disk
                Thread.Sleep(500);


                // the output filename
                string backupFilename = string.Format("{0}\\{1}.lorrolio", Path.GetDirectoryName(path),
                                                      Path.GetFileNameWithoutExtension(path));

                // if filename already exists, remove it
                if (File.Exists(backupFilename)) File.Delete(backupFilename);

                // move now
                File.Move(path, backupFilename);

                // The zip now has the same name in the same folder with the extension .lorrolio,
                // for example OSHistoryForStoreId12.lorrolio. An older backup of that name is
                // deleted first, because File.Move fails when the target exists.
                Log(string.Format("Backed up file: {0}", path));
            }
        }

        /// <summary>
        /// Executes pkunzip.exe
        /// </summary>
        /// <param name="pathArchive">path to archive</param>
        private bool Unzip(string pathArchive)
        {
            // wait a little because file needs to be on disk
            Thread.Sleep(1000);

            // Create process
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "PKUnzip.exe";
            // The working directory is the working folder, where XMLFilesThere and
            // XMLBulkLoadThread look for the extracted XML files.
            startInfo.WorkingDirectory = WorkingFolder;
            startInfo.Arguments = @"-sxxx -o " + pathArchive;
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;

            int errorcode = -1;
            const int tries = 3;
            // Runs the tool up to three times, with a one-second pause after each failure. The
            // result is the exit code of the last run, and 0 means success.
            for (int tryNum = 0; tryNum<tries; tryNum++)
            {
                // Start process
                UnzipProcess = new Process();
                // UnzipProcess is set while the tool runs so that StopScript can kill it, and it
                // is reset to null after Dispose.
                UnzipProcess.StartInfo = startInfo;
                UnzipProcess.Start();
                UnzipProcess.WaitForExit();
                errorcode = UnzipProcess.ExitCode;
                UnzipProcess.Dispose();
                UnzipProcess = null;

                // Errorcode 0 means success
                if (errorcode == 0) break;

                // Wait a second and retry
                Thread.Sleep(1000);
            }

            return (errorcode == 0);
        }

        /// <summary>
        /// Executes OSQL.EXE
        /// </summary>
        /// <param name="dbServer">database server</param>
        /// <param name="dbName">database to be restored to</param>
        /// <param name="filePath">SQL script file</param>
        /// <param name="logPath">output log file</param>
        private bool OSQL(string dbServer, string dbName, string filePath, string logPath)
        {
            // Create process
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // Example for Openstore: -d "OSTdb" -i "C:\OST\Restore\ImportOSHistory.sql" -o
            // "C:\LORROLIO\Logs\ImportOSHistory.sql.log".
            startInfo.FileName = "OSQL.exe";
            // Switches: -S server, -d database, -E Windows authentication, -i script file and -o
            // output log. -b makes an error in the script end osql with a non-zero exit code,
            // which is what this method reports. Double quotes are removed from the server and
            // database names so they cannot end the quoted argument early.
            startInfo.Arguments = string.Format(@"-b -S ""{0}"" -d ""{1}"" -E -i ""{2}"" -n -u -o ""{3}""",
                                                (dbServer ?? "").Replace("\"", ""), (dbName ?? "").Replace("\"", ""), filePath, logPath);
            // The full command line is logged, so the log shows exactly which server, database and
            // files were used.
            Log(startInfo.FileName + " " +startInfo.Arguments);
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;

            // Start process
            OSQLProcess = new Process();
            OSQLProcess.StartInfo = startInfo;
            OSQLProcess.Start();
            OSQLProcess.WaitForExit();
            // Only the exit code decides the result; the details are in the output log.
            int errorcode = OSQLProcess.ExitCode;
            OSQLProcess.Dispose();
            OSQLProcess = null;

            // Errorcode 0 means success
            return (errorcode == 0);
        }

        #region Enums
        /// <summary>
        /// Result of MarkProcedureSucceeded: OK, FAILED when an exception occurred, or SKIPPED when
        /// the database lacks the stored procedure.
        /// </summary>
        enum RetVal
        {
            OK,
            FAILED,
            SKIPPED
        }
        /// <summary>
        /// Cast to an index into Procedures, so the order must match the Procedures array.
        /// RetrieveParams indexes Procedures by it too.
        /// </summary>
        enum ProcedureIndex
        {
            OpenStore,
            StoreLogix
        }
        /// <summary>
        /// The values double as indexes into Steps, so their order must match the constructor's
        /// array. Each download value must directly follow its generate value, because
        /// DownloadFileThread opens the download step as CurrentStep + 1.
        /// </summary>
        enum StepIndex
        {
            Preprocess,
            GenerateOSHistory,
            DownloadOSHistory,
            UnzipOSHistory,
            DropOSTables,
            ImportOSXMLFiles,
            RestoreOSData,
            MarkSuccessfulInOSDatabase,
            GenerateBOHistory,
            DownloadBOHistory,
            UnzipBOHistory,
            DropBOTables,
            ImportBOXMLFiles,
            RestoreBOData,
            MarkSuccessfulInBODatabase
        };


        #endregion

        #region Structs

        /// <summary>
        /// Very useful structure to store all information fields that are needed for a certain procedure on import history's.
        /// </summary>
        private struct Procedure
        {
            public string Name;         // i.e.:"Openstore"
            public string Prefix;       // i.e.:"OS"
            public string DatabaseName; // i.e.:"OSTdb"

            /// <summary>
            /// Table names in import order. A leading @ marks a table whose XML file may be
            /// missing, which GetTableNameAt reports and strips.
            /// </summary>
            private string[] TableNames;

            public StepIndex StepGenerateHistory;
            public StepIndex StepDownloadHistory;
            public StepIndex StepUnzipHistory;
            public StepIndex StepDropTables;
            public StepIndex StepImportXMLFiles;
            public StepIndex StepRestoreData;
            public StepIndex StepMarkSuccessfulInDatabase;

            /// <summary>
            /// -1 means not loaded yet. ZipFilePath and both URL getters throw while the value is
            /// negative.
            /// </summary>
            public int StoreID;
            /// <summary>
            /// RetrieveParams sets this to false when IsRestoreNeeded returns a value other than 1,
            /// or when the BO database cannot be opened.
            /// </summary>
            public bool IsProcedureNeeded;
            /// <summary>
            /// Read only for the OS prefix, in DownloadURL.
            /// </summary>
            public string BusinessDate;

            public Procedure(string name, string prefix, string databaseName, string[] tableNames,
                StepIndex stepGenerateHistory, StepIndex stepDownloadHistory, StepIndex stepUnzipHistory,
                StepIndex stepDropTables, StepIndex stepImportXMLFiles, StepIndex stepRestoreData, StepIndex stepMarkSuccesfulInDatabase)
            {
                Name = name;
                Prefix = prefix;
                DatabaseName = databaseName;
                TableNames = tableNames;
                StepGenerateHistory = stepGenerateHistory;
                StepDownloadHistory = stepDownloadHistory;
                StepUnzipHistory = stepUnzipHistory;
                StepDropTables = stepDropTables;
                StepImportXMLFiles = stepImportXMLFiles;
                StepRestoreData = stepRestoreData;
                StepMarkSuccessfulInDatabase = stepMarkSuccesfulInDatabase;

                // default to -1 so the we know the data is not init
                StoreID = -1;
                // default to a date that actually exists: it doesn't matter, there just have to be xmls which we generate using that specific business date.
                BusinessDate = "20020220";
                // by default, set procedure to needed, init later.
                IsProcedureNeeded = true;
            }

            public string XMLLoadConnectionString
            {
                get
                {
                    if (DatabaseServer.Length < 1)
                        throw new ApplicationException("Data not initialized");

                    string cstr = String.Format(ConnectionStringXMLPrefix + ConnectionStringFormat, DatabaseServer, DatabaseName);
                    return cstr;
                }
            }


            /// <summary>
            /// Built fresh on each access from the shared DatabaseServer, so even copies of the
            /// struct see the value set by PreprocessThread.
            /// </summary>
            public string DatabaseConnectionString
            {
                get
                {
                    if (DatabaseServer.Length < 1)
                        throw new ApplicationException("Data not initialized");

                    string cstr = String.Format(ConnectionStringFormat, DatabaseServer, DatabaseName);
                    return cstr;
                }
            }

            public string SQLLogFilePath
            {
                get
                {
                    // Example: C:\LORROLIO\Logs\ImportOSHistory.sql.log.
                    string path = String.Format(@"{0}\Import{1}History.sql.log", LogFolder, Prefix);
                    return path;
                }
            }


            /// <summary>
            /// Example: prefix BO gives C:\OST\Restore\ImportBOHistory.sql. This is the script osql
            /// runs, and it must already be in the restore folder.
            /// </summary>
            public string SQLFilePath
            {
                get
                {
                    string path = String.Format(@"{0}\Import{1}History.sql", RestoreFolder, Prefix);
                    return path;
                }
            }


            /// <summary>
            /// Example: prefix OS and StoreID 12 give C:\OST\Datacom\OSHistoryForStoreId12.zip.
            /// </summary>
            public string ZipFilePath
            {
                get
                {
                    if (StoreID < 0)
                        throw new ApplicationException("Data not initialized");

                    string path = String.Format(@"{0}\{1}HistoryForStoreId{2}.zip", WorkingFolder, Prefix, StoreID);
                    return path;
                }
            }


            /// <summary>
            /// Only the OS prefix, compared case-insensitively, gets the BusinessDate query
            /// parameter, and only when BusinessDate is not blank. BO asks for its history by
            /// StoreId alone. Both URLs use the Protocol and WWWServer values set by
            /// RetrieveParams.
            /// </summary>
            public string DownloadURL
            {
                get
                {
                    if (StoreID < 0 || WWWServer.Length < 1)
                        throw new ApplicationException("Data not initialized");
                    string url;
                    if (Prefix.ToLowerInvariant().Equals("os") && !String.IsNullOrWhiteSpace(BusinessDate))
                    {
                        url = string.Format("{0}://{1}/OSC_DC/Export{2}History.asp?StoreId={3}&BusinessDate={4}",
                                                               Protocol, WWWServer, Prefix, StoreID, BusinessDate);
                    }
                    else
                    {
                        url = string.Format("{0}://{1}/OSC_DC/Export{2}History.asp?StoreId={3}",
                                                               Protocol, WWWServer, Prefix, StoreID);
                    }
                    return url;
                }
            }

            /// <summary>
            /// Used as the fallback for the second download attempt. It fetches the zip by the file
            /// name ZipFilePath also uses, from the web server's upload folder, instead of having
            /// the page generate it.
            /// </summary>
            public string DownloadDirectURL
            {
                get
                {
                    if (StoreID < 0 || WWWServer.Length < 1)
                        throw new ApplicationException("Data not initialized");

                    string url = string.Format("{0}://{1}/OSCUpload/{2}HistoryForStoreId{3}.zip",
                                                           Protocol, WWWServer, Prefix, StoreID);

                    return url;
                }
            }

            public int TableNamesCount { get { return TableNames.Length; } }

            public string GetTableNameAt(int index, out bool isOptional)
            {
                isOptional = false;

                if (TableNames[index].StartsWith("@"))
                {
                    isOptional = true;
                    return TableNames[index].Remove(0, 1);
                }

                return TableNames[index];
            }
        }


        /// <summary>
        /// Stores all kinds of display information belonging to a certain step
        /// </summary>
        private struct StatusStepElement
        {
            /// <summary>
            /// StartTextDots and StopTextDots check Label for null; every entry built in the
            /// constructor passes a designer label.
            /// </summary>
            public Label Label;
            public PictureBox PictureBox;
            public string LogMessage, StatusMessage;

            /// <summary>
            /// Uses one text for both the log and the status line.
            /// </summary>
            public StatusStepElement(Label label, PictureBox pictureBox, string message)
                : this(label, pictureBox, message, message)
            {
            }
            public StatusStepElement(Label label, PictureBox pictureBox, string logMessage, string statusMessage)
            {
                Label = label;
                PictureBox = pictureBox;
                LogMessage = logMessage;
                StatusMessage = statusMessage;
            }
        }

         #endregion


        #region Delegates
        /// <summary>
        /// Delegate types that the Invoke wrappers above use to call themselves again on the UI
        /// thread.
        /// </summary>
        public delegate void UpdateStatusCallback(string statusMessage);
        public delegate void ShowStatusImageCallback(PictureBox pictureBox, int style);
        public delegate void UpdateProgressCallback(int percentage);
        public delegate void UpdateProgressStyleCallback(ProgressBarStyle style);
        public delegate void SetButtonTextCallback(string text);
        public delegate void SkipToNextStatusStepCallback(bool tried);
        public delegate void StartTextCallback();
        public delegate void StopTextDotsCallback();
        #endregion


        #region Event / Callback methods
        private void buttonStart_Click(object sender, EventArgs e)
        {
            // The button text is the run state: &Start launches a new run, and any other text,
            // such as &Abort, aborts the current one.
            if (buttonStart.Text.Equals("&Start"))
            {
                StartScript();
            }
            else
            {
                StopScript();
            }

            Thread.Sleep(100);
        }


        private void checkBoxShowLog_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling Details grows or shrinks the window by the height of the log box.
            ShowLog(checkBoxShowLog.Checked);
        }


        /// <summary>
        /// Every 500 ms while a step runs, this adds one dot until there are five, then removes
        /// them all. Trace for Preprocess: Preprocess., Preprocess.., and so on up to five dots,
        /// and on the next tick back to Preprocess.
        /// </summary>
        private void timerTextDots_Tick(object sender, EventArgs e)
        {
            int DotIndex = Steps[CurrentStep].Label.Text.IndexOf('.');
            int dotsCount = 0;
            if (DotIndex > -1) dotsCount = Steps[CurrentStep].Label.Text.Length - DotIndex;
            if (dotsCount < 5)
                Steps[CurrentStep].Label.Text += '.';
            else
                Steps[CurrentStep].Label.Text = Steps[CurrentStep].Label.Text.Remove(DotIndex);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            // Releases the designer components, including timerTextDots.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.buttonStart = new System.Windows.Forms.Button();
            this.progressBarSubItem = new System.Windows.Forms.ProgressBar();
            this.labelStatus = new System.Windows.Forms.Label();
            this.textBoxLogging = new System.Windows.Forms.TextBox();
            this.checkBoxShowLog = new System.Windows.Forms.CheckBox();
            this.labelStep2 = new System.Windows.Forms.Label();
            this.labelStep3 = new System.Windows.Forms.Label();
            this.labelStep1 = new System.Windows.Forms.Label();
            this.timerTextDots = new System.Windows.Forms.Timer(this.components);
            this.labelStep4 = new System.Windows.Forms.Label();
            this.labelStep5 = new System.Windows.Forms.Label();
            this.labelStep6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxStep8 = new System.Windows.Forms.PictureBox();
            this.pictureBoxStep7 = new System.Windows.Forms.PictureBox();
            this.pictureBoxStep6 = new System.Windows.Forms.PictureBox();
            this.pictureBoxStep5 = new System.Windows.Forms.PictureBox();
            this.pictureBoxStep4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxStep3 = new System.Windows.Forms.PictureBox();
            this.labelStep8 = new System.Windows.Forms.Label();
            this.labelStep7 = new System.Windows.Forms.Label();
            this.pictureBoxStep2 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBoxStep1 = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelStep10 = new System.Windows.Forms.Label();
            this.pictureBoxStep16 = new System.Windows.Forms.PictureBox();
            this.pictureBoxStep15 = new System.Windows.Forms.PictureBox();
            this.pictureBoxStep14 = new System.Windows.Forms.PictureBox();
            this.labelStep11 = new System.Windows.Forms.Label();
            this.pictureBoxStep13 = new System.Windows.Forms.PictureBox();
            this.labelStep12 = new System.Windows.Forms.Label();
            this.pictureBoxStep12 = new System.Windows.Forms.PictureBox();
            this.labelStep13 = new System.Windows.Forms.Label();
            this.pictureBoxStep11 = new System.Windows.Forms.PictureBox();
            this.labelStep16 = new System.Windows.Forms.Label();
            this.labelStep15 = new System.Windows.Forms.Label();
            this.labelStep14 = new System.Windows.Forms.Label();
            this.pictureBoxStep10 = new System.Windows.Forms.PictureBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep1)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep10)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonStart
            // 
            this.buttonStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStart.Location = new System.Drawing.Point(11, 311);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(150, 32);
            this.buttonStart.TabIndex = 1;
            this.buttonStart.Text = "&Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // progressBarSubItem
            // 
            this.progressBarSubItem.Location = new System.Drawing.Point(12, 276);
            this.progressBarSubItem.Name = "progressBarSubItem";
            this.progressBarSubItem.Size = new System.Drawing.Size(599, 23);
            this.progressBarSubItem.TabIndex = 2;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.Location = new System.Drawing.Point(11, 257);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(45, 16);
            this.labelStatus.TabIndex = 3;
            this.labelStatus.Text = "Status";
            // 
            // textBoxLogging
            // 
            this.textBoxLogging.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLogging.Location = new System.Drawing.Point(11, 347);
            this.textBoxLogging.Multiline = true;
            this.textBoxLogging.Name = "textBoxLogging";
            this.textBoxLogging.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLogging.Size = new System.Drawing.Size(600, 182);
            this.textBoxLogging.TabIndex = 4;
            this.textBoxLogging.WordWrap = false;
            // 
            // checkBoxShowLog
            // 
            this.checkBoxShowLog.AutoSize = true;
            this.checkBoxShowLog.Location = new System.Drawing.Point(553, 305);
            this.checkBoxShowLog.Name = "checkBoxShowLog";
            this.checkBoxShowLog.Size = new System.Drawing.Size(58, 17);
            this.checkBoxShowLog.TabIndex = 7;
            this.checkBoxShowLog.Text = "&Details";
            this.checkBoxShowLog.UseVisualStyleBackColor = true;
            this.checkBoxShowLog.CheckedChanged += new System.EventHandler(this.checkBoxShowLog_CheckedChanged);
            // 
            // labelStep2
            // 
            this.labelStep2.AutoSize = true;
            this.labelStep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep2.Location = new System.Drawing.Point(37, 28);
            this.labelStep2.Name = "labelStep2";
            this.labelStep2.Size = new System.Drawing.Size(109, 16);
            this.labelStep2.TabIndex = 8;
            this.labelStep2.Text = "Generate History";
            // 
            // labelStep3
            // 
            this.labelStep3.AutoSize = true;
            this.labelStep3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep3.Location = new System.Drawing.Point(37, 48);
            this.labelStep3.Name = "labelStep3";
            this.labelStep3.Size = new System.Drawing.Size(114, 16);
            this.labelStep3.TabIndex = 8;
            this.labelStep3.Text = "Download History";
            // 
            // labelStep1
            // 
            this.labelStep1.AutoSize = true;
            this.labelStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep1.Location = new System.Drawing.Point(37, 27);
            this.labelStep1.Name = "labelStep1";
            this.labelStep1.Size = new System.Drawing.Size(78, 16);
            this.labelStep1.TabIndex = 8;
            this.labelStep1.Text = "Preprocess";
            // 
            // timerTextDots
            // 
            this.timerTextDots.Interval = 500;
            this.timerTextDots.Tick += new System.EventHandler(this.timerTextDots_Tick);
            // 
            // labelStep4
            // 
            this.labelStep4.AutoSize = true;
            this.labelStep4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep4.Location = new System.Drawing.Point(37, 68);
            this.labelStep4.Name = "labelStep4";
            this.labelStep4.Size = new System.Drawing.Size(87, 16);
            this.labelStep4.TabIndex = 8;
            this.labelStep4.Text = "Unzip History";
            // 
            // labelStep5
            // 
            this.labelStep5.AutoSize = true;
            this.labelStep5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep5.Location = new System.Drawing.Point(37, 88);
            this.labelStep5.Name = "labelStep5";
            this.labelStep5.Size = new System.Drawing.Size(78, 16);
            this.labelStep5.TabIndex = 8;
            this.labelStep5.Text = "Drop tables";
            // 
            // labelStep6
            // 
            this.labelStep6.AutoSize = true;
            this.labelStep6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep6.Location = new System.Drawing.Point(37, 108);
            this.labelStep6.Name = "labelStep6";
            this.labelStep6.Size = new System.Drawing.Size(119, 16);
            this.labelStep6.TabIndex = 8;
            this.labelStep6.Text = "Importing XML files";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelStep2);
            this.groupBox1.Controls.Add(this.pictureBoxStep8);
            this.groupBox1.Controls.Add(this.pictureBoxStep7);
            this.groupBox1.Controls.Add(this.pictureBoxStep6);
            this.groupBox1.Controls.Add(this.labelStep3);
            this.groupBox1.Controls.Add(this.pictureBoxStep5);
            this.groupBox1.Controls.Add(this.labelStep4);
            this.groupBox1.Controls.Add(this.pictureBoxStep4);
            this.groupBox1.Controls.Add(this.labelStep5);
            this.groupBox1.Controls.Add(this.pictureBoxStep3);
            this.groupBox1.Controls.Add(this.labelStep8);
            this.groupBox1.Controls.Add(this.labelStep7);
            this.groupBox1.Controls.Add(this.labelStep6);
            this.groupBox1.Controls.Add(this.pictureBoxStep2);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(15, 74);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(292, 180);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Openstore steps";
            // 
            // pictureBoxStep8
            // 
            this.pictureBoxStep8.Image = global::ImportHistory.Properties.Resources.Check_16x16;
            this.pictureBoxStep8.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxStep8.InitialImage")));
            this.pictureBoxStep8.Location = new System.Drawing.Point(19, 147);
            this.pictureBoxStep8.Name = "pictureBoxStep8";
            this.pictureBoxStep8.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStep8.TabIndex = 9;
            this.pictureBoxStep8.TabStop = false;
            this.pictureBoxStep8.Visible = false;
            // 
            // pictureBoxStep7
            // 
            this.pictureBoxStep7.Image = global::ImportHistory.Properties.Resources.Check_16x16;
            this.pictureBoxStep7.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxStep7.InitialImage")));
            this.pictureBoxStep7.Location = new System.Drawing.Point(19, 128);
            this.pictureBoxStep7.Name = "pictureBoxStep7";
            this.pictureBoxStep7.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStep7.TabIndex = 9;
            this.pictureBoxStep7.TabStop = false;
            this.pictureBoxStep7.Visible = false;
            // 
            // pictureBoxStep6
            // 
            this.pictureBoxStep6.Image = global::ImportHistory.Properties.Resources.Check_16x16;
            this.pictureBoxStep6.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxStep6.InitialImage")));
            this.pictureBoxStep6.Location = new System.Drawing.Point(19, 108);
            this.pictureBoxStep6.Name = "pictureBoxStep6";
            this.pictureBoxStep6.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStep6.TabIndex = 9;
            this.pictureBoxStep6.TabStop = false;
            this.pictureBoxStep6.Visible = false;
            // 
            // pictureBoxStep5
            // 
            this.pictureBoxStep5.Image = global::ImportHistory.Properties.Resources.Check_16x16;
            this.pictureBoxStep5.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxStep5.InitialImage")));
            this.pictureBoxStep5.Location = new System.Drawing.Point(19, 88);
            this.pictureBoxStep5.Name = "pictureBoxStep5";
            this.pictureBoxStep5.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStep5.TabIndex = 9;
            this.pictureBoxStep5.TabStop = false;
            this.pictureBoxStep5.Visible = false;
            // 
            // pictureBoxStep4
            // 
            this.pictureBoxStep4.Image = global::ImportHistory.Properties.Resources.Check_16x16;
            this.pictureBoxStep4.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxStep4.InitialImage")));
            this.pictureBoxStep4.Location = new System.Drawing.Point(19, 68);
            this.pictureBoxStep4.Name = "pictureBoxStep4";
            this.pictureBoxStep4.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStep4.TabIndex = 9;
            this.pictureBoxStep4.TabStop = false;
            this.pictureBoxStep4.Visible = false;
            // 
            // pictureBoxStep3
            // 
            this.pictureBoxStep3.Image = global::ImportHistory.Properties.Resources.Check_16x16;
            this.pictureBoxStep3.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxStep3.InitialImage")));
            this.pictureBoxStep3.Location = new System.Drawing.Point(19, 48);
            this.pictureBoxStep3.Name = "pictureBoxStep3";
            this.pictureBoxStep3.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStep3.TabIndex = 9;
            this.pictureBoxStep3.TabStop = false;
            this.pictureBoxStep3.Visible = false;
            // 
            // labelStep8
            // 
            this.labelStep8.AutoSize = true;
            this.labelStep8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep8.Location = new System.Drawing.Point(37, 147);
            this.labelStep8.Name = "labelStep8";
            this.labelStep8.Size = new System.Drawing.Size(122, 16);
            this.labelStep8.TabIndex = 8;
            this.labelStep8.Text = "Mark as successful";
            // 
            // labelStep7
            // 
            this.labelStep7.AutoSize = true;
            this.labelStep7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep7.Location = new System.Drawing.Point(37, 128);
            this.labelStep7.Name = "labelStep7";
            this.labelStep7.Size = new System.Drawing.Size(86, 16);
            this.labelStep7.TabIndex = 8;
            this.labelStep7.Text = "Restore data";
            // 
            // pictureBoxStep2
            // 
            this.pictureBoxStep2.Image = global::ImportHistory.Properties.Resources.Check_16x16;
            this.pictureBoxStep2.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxStep2.InitialImage")));
            this.pictureBoxStep2.Location = new System.Drawing.Point(19, 28);
            this.pictureBoxStep2.Name = "pictureBoxStep2";
            this.pictureBoxStep2.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStep2.TabIndex = 9;
            this.pictureBoxStep2.TabStop = false;
            this.pictureBoxStep2.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelStep1);
            this.groupBox2.Controls.Add(this.pictureBoxStep1);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(15, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(292, 59);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "General steps";
            // 
            // pictureBoxStep1
            // 
            this.pictureBoxStep1.Image = global::ImportHistory.Properties.Resources.Stop;
            this.pictureBoxStep1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxStep1.InitialImage")));
            this.pictureBoxStep1.Location = new System.Drawing.Point(19, 27);
            this.pictureBoxStep1.Name = "pictureBoxStep1";
            this.pictureBoxStep1.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStep1.TabIndex = 9;
            this.pictureBoxStep1.TabStop = false;
            this.pictureBoxStep1.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelStep10);
            this.groupBox3.Controls.Add(this.pictureBoxStep16);
            this.groupBox3.Controls.Add(this.pictureBoxStep15);
            this.groupBox3.Controls.Add(this.pictureBoxStep14);
            this.groupBox3.Controls.Add(this.labelStep11);
            this.groupBox3.Controls.Add(this.pictureBoxStep13);
            this.groupBox3.Controls.Add(this.labelStep12);
            this.groupBox3.Controls.Add(this.pictureBoxStep12);
            this.groupBox3.Controls.Add(this.labelStep13);
            this.groupBox3.Controls.Add(this.pictureBoxStep11);
            this.groupBox3.Controls.Add(this.labelStep16);
            this.groupBox3.Controls.Add(this.labelStep15);
            this.groupBox3.Controls.Add(this.labelStep14);
            this.groupBox3.Controls.Add(this.pictureBoxStep10);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(320, 74);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(292, 180);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Storelogix steps";
            // 
            // labelStep10
            // 
            this.labelStep10.AutoSize = true;
            this.labelStep10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep10.Location = new System.Drawing.Point(37, 28);
            this.labelStep10.Name = "labelStep10";
            this.labelStep10.Size = new System.Drawing.Size(109, 16);
            this.labelStep10.TabIndex = 8;
            this.labelStep10.Text = "Generate History";
            // 
            // pictureBoxStep16
            // 
            this.pictureBoxStep16.Image = global::ImportHistory.Properties.Resources.Check_16x16;
            this.pictureBoxStep16.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxStep16.InitialImage")));
            this.pictureBoxStep16.Location = new System.Drawing.Point(19, 147);
            this.pictureBoxStep16.Name = "pictureBoxStep16";
            this.pictureBoxStep16.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStep16.TabIndex = 9;
            this.pictureBoxStep16.TabStop = false;
            this.pictureBoxStep16.Visible = false;
            // 
            // pictureBoxStep15
            // 
            this.pictureBoxStep15.Image = global::ImportHistory.Properties.Resources.Check_16x16;
            this.pictureBoxStep15.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxStep15.InitialImage")));
            this.pictureBoxStep15.Location = new System.Drawing.Point(19, 128);
            this.pictureBoxStep15.Name = "pictureBoxStep15";
            this.pictureBoxStep15.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStep15.TabIndex = 9;
            this.pictureBoxStep15.TabStop = false;
            this.pictureBoxStep15.Visible = false;
            // 
            // pictureBoxStep14
            // 
            this.pictureBoxStep14.Image = global::ImportHistory.Properties.Resources.Check_16x16;
            this.pictureBoxStep14.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxStep14.InitialImage")));
            this.pictureBoxStep14.Location = new System.Drawing.Point(19, 108);
            this.pictureBoxStep14.Name = "pictureBoxStep14";
            this.pictureBoxStep14.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStep14.TabIndex = 9;
            this.pictureBoxStep14.TabStop = false;
            this.pictureBoxStep14.Visible = false;
            // 
            // labelStep11
            // 
            this.labelStep11.AutoSize = true;
            this.labelStep11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep11.Location = new System.Drawing.Point(37, 48);
            this.labelStep11.Name = "labelStep11";
            this.labelStep11.Size = new System.Drawing.Size(114, 16);
            this.labelStep11.TabIndex = 8;
            this.labelStep11.Text = "Download History";
            // 
            // pictureBoxStep13
            // 
            this.pictureBoxStep13.Image = global::ImportHistory.Properties.Resources.Check_16x16;
            this.pictureBoxStep13.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxStep13.InitialImage")));
            this.pictureBoxStep13.Location = new System.Drawing.Point(19, 88);
            this.pictureBoxStep13.Name = "pictureBoxStep13";
            this.pictureBoxStep13.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStep13.TabIndex = 9;
            this.pictureBoxStep13.TabStop = false;
            this.pictureBoxStep13.Visible = false;
            // 
            // labelStep12
            // 
            this.labelStep12.AutoSize = true;
            this.labelStep12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep12.Location = new System.Drawing.Point(37, 68);
            this.labelStep12.Name = "labelStep12";
            this.labelStep12.Size = new System.Drawing.Size(87, 16);
            this.labelStep12.TabIndex = 8;
            this.labelStep12.Text = "Unzip History";
            // 
            // pictureBoxStep12
            // 
            this.pictureBoxStep12.Image = global::ImportHistory.Properties.Resources.Check_16x16;
            this.pictureBoxStep12.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxStep12.InitialImage")));
            this.pictureBoxStep12.Location = new System.Drawing.Point(19, 68);
            this.pictureBoxStep12.Name = "pictureBoxStep12";
            this.pictureBoxStep12.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStep12.TabIndex = 9;
            this.pictureBoxStep12.TabStop = false;
            this.pictureBoxStep12.Visible = false;
            // 
            // labelStep13
            // 
            this.labelStep13.AutoSize = true;
            this.labelStep13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep13.Location = new System.Drawing.Point(37, 88);
            this.labelStep13.Name = "labelStep13";
            this.labelStep13.Size = new System.Drawing.Size(78, 16);
            this.labelStep13.TabIndex = 8;
            this.labelStep13.Text = "Drop tables";
            // 
            // pictureBoxStep11
            // 
            this.pictureBoxStep11.Image = global::ImportHistory.Properties.Resources.Check_16x16;
            this.pictureBoxStep11.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxStep11.InitialImage")));
            this.pictureBoxStep11.Location = new System.Drawing.Point(19, 48);
            this.pictureBoxStep11.Name = "pictureBoxStep11";
            this.pictureBoxStep11.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStep11.TabIndex = 9;
            this.pictureBoxStep11.TabStop = false;
            this.pictureBoxStep11.Visible = false;
            // 
            // labelStep16
            // 
            this.labelStep16.AutoSize = true;
            this.labelStep16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep16.Location = new System.Drawing.Point(37, 147);
            this.labelStep16.Name = "labelStep16";
            this.labelStep16.Size = new System.Drawing.Size(122, 16);
            this.labelStep16.TabIndex = 8;
            this.labelStep16.Text = "Mark as successful";
            // 
            // labelStep15
            // 
            this.labelStep15.AutoSize = true;
            this.labelStep15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep15.Location = new System.Drawing.Point(37, 128);
            this.labelStep15.Name = "labelStep15";
            this.labelStep15.Size = new System.Drawing.Size(86, 16);
            this.labelStep15.TabIndex = 8;
            this.labelStep15.Text = "Restore data";
            // 
            // labelStep14
            // 
            this.labelStep14.AutoSize = true;
            this.labelStep14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStep14.Location = new System.Drawing.Point(37, 108);
            this.labelStep14.Name = "labelStep14";
            this.labelStep14.Size = new System.Drawing.Size(119, 16);
            this.labelStep14.TabIndex = 8;
            this.labelStep14.Text = "Importing XML files";
            // 
            // pictureBoxStep10
            // 
            this.pictureBoxStep10.Image = global::ImportHistory.Properties.Resources.Check_16x16;
            this.pictureBoxStep10.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxStep10.InitialImage")));
            this.pictureBoxStep10.Location = new System.Drawing.Point(19, 28);
            this.pictureBoxStep10.Name = "pictureBoxStep10";
            this.pictureBoxStep10.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxStep10.TabIndex = 9;
            this.pictureBoxStep10.TabStop = false;
            this.pictureBoxStep10.Visible = false;
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(167, 311);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(150, 32);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 530);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxShowLog);
            this.Controls.Add(this.textBoxLogging);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.progressBarSubItem);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "LORROLIO Import History";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStep10)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.ProgressBar progressBarSubItem;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.TextBox textBoxLogging;
        private System.Windows.Forms.CheckBox checkBoxShowLog;
        private System.Windows.Forms.Label labelStep2;
        private System.Windows.Forms.Label labelStep3;
        private System.Windows.Forms.Label labelStep1;
        private System.Windows.Forms.PictureBox pictureBoxStep1;
        private System.Windows.Forms.PictureBox pictureBoxStep2;
        private System.Windows.Forms.PictureBox pictureBoxStep3;
        private System.Windows.Forms.Timer timerTextDots;
        private System.Windows.Forms.Label labelStep4;
        private System.Windows.Forms.PictureBox pictureBoxStep4;
        private System.Windows.Forms.Label labelStep5;
        private System.Windows.Forms.PictureBox pictureBoxStep5;
        private System.Windows.Forms.Label labelStep6;
        private System.Windows.Forms.PictureBox pictureBoxStep6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBoxStep7;
        private System.Windows.Forms.Label labelStep7;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label labelStep10;
        private System.Windows.Forms.PictureBox pictureBoxStep15;
        private System.Windows.Forms.PictureBox pictureBoxStep14;
        private System.Windows.Forms.Label labelStep11;
        private System.Windows.Forms.PictureBox pictureBoxStep13;
        private System.Windows.Forms.Label labelStep12;
        private System.Windows.Forms.PictureBox pictureBoxStep12;
        private System.Windows.Forms.Label labelStep13;
        private System.Windows.Forms.PictureBox pictureBoxStep11;
        private System.Windows.Forms.Label labelStep15;
        private System.Windows.Forms.Label labelStep14;
        private System.Windows.Forms.PictureBox pictureBoxStep10;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.PictureBox pictureBoxStep8;
        private System.Windows.Forms.Label labelStep8;
        private System.Windows.Forms.PictureBox pictureBoxStep16;
        private System.Windows.Forms.Label labelStep16;

        
        /// <summary>
        /// Current step index
        /// </summary>
        private int CurrentStep = -1;

        /// <summary>
        /// The elements are structs and carry the per-run state that RetrieveParams fills in:
        /// StoreID, BusinessDate and IsProcedureNeeded.
        /// </summary>
        Procedure[] Procedures;
        
        /// <summary>
        /// True between StartStep and the matching StopStep or SkipCurrentStep. ClearAllSteps
        /// resets it at the start of each run.
        /// </summary>
        private bool StepBusy;

        /// <summary>
        /// Display information for each step, used to inform the user about what is going on
        /// </summary>
        private StatusStepElement[] Steps;
        
        // Temporary variables
        #region tmpVars
        /// <summary>
        /// Index of current procedure
        /// </summary>
        private int CurrentProcedureIndex = 0;

        /// <summary>
        /// Is it used for PreprocessThread
        /// </summary>
        private bool PreprocessingDone = false;

        /// <summary>
        /// Is it used for UnzipHistoryThread
        /// </summary>
        private bool UnzipHistorySucceeded = false;

        /// <summary>
        /// Set by DownloadFileThread once a response arrives, which also means the worker has moved
        /// from the generate step to the download step.
        /// </summary>
        private bool GenerateDownloadFileSucceeded = false;
        /// <summary>
        /// True only after one attempt has written the complete file.
        /// </summary>
        private bool DownloadFileSucceeded = false;
        /// <summary>
        /// True after the first attempt failed. It decides whether the generate step is shown as
        /// skipped on retry.
        /// </summary>
        private bool DownloadRetried = false;

        /// <summary>
        /// Is it used for DropTablesThread
        /// </summary>
        private bool DropTablesSucceeded = false;

        /// <summary>
        /// Is it used for XMLBulkLoadThread
        /// </summary>
        private bool XMLBulkLoadSucceeded = false;

        /// <summary>
        /// Is it used for RestoreHistoryThread
        /// </summary>
        private bool RestoreHistorySucceeded = false;

        /// <summary>
        /// The script thread to execute the whole algorithm
        /// </summary>
        private Thread scriptThread;

        /// <summary>
        /// Thread that is used to start OSQL.EXE etc.
        /// </summary>
        private Thread CmdThread;

        /// <summary>
        /// Process that is used to start the Unzip executable
        /// </summary>
        private Process UnzipProcess;

        /// <summary>
        /// Process that is used to restore the history files
        /// </summary>
        private Process OSQLProcess;   



        #endregion

    }
}
