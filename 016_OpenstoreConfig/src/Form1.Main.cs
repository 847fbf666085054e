/*
 * Startup and main-window wiring for a configuration tool that can work on the local machine or on
 * a remote one. Main allows only one running instance and reads the connection options from the
 * command line, prompting with ConnectForm when any are missing. For a remote machine it opens a
 * `net use` session and tests the remote registry before running Form1. Form1_Load sets registry
 * security, shows a progress window, loads the settings and adapts the layout to DBversion. The
 * Apply button checks the custom position fields before SaveInfo runs, and the printer-setting
 * handlers enable Apply and mark that tab as modified.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Security;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;
using LORROLIO.OpenStore.OSRegistry;

namespace OpenstoreConfig
{
	public partial class Form1 : System.Windows.Forms.Form
	{	
		[STAThread]
		static void Main(string[] args) 
		{
      // Every process with this program's name is returned, including this one, so a count above
      // one means another instance is already running.
      Process[] localProcessesByName = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
      if (localProcessesByName.Length > 1)
      {
        foreach (Process p in localProcessesByName)
        {
          // HandleRunningInstance gets each other instance, and then this process returns without
          // showing any form.
          if (p.Id != Process.GetCurrentProcess().Id)
          {
            HandleRunningInstance( p );
          }
        }
        return;
      }

      Application.EnableVisualStyles();
      ConnectForm connectForm = new ConnectForm();
      // Prefixes are matched case-insensitively, but each value is cut from the original argument
      // so its case is kept. For example, "/REMOTE:Shop1" gives "Shop1", where 8 and 10 are the
      // prefix lengths. A repeated option overwrites the earlier one.
      foreach (string temp in args)
      {
        string temp1 = temp.ToLower();
        if (temp1.IndexOf("/remote:") == 0)
        {
          connectForm.textBoxRemoteMachine.Text = temp.Remove(0, 8);
        }
        else if (temp1.IndexOf("/username:") == 0)
        {
          connectForm.textBoxUsername.Text = temp.Remove(0, 10);
        }
        else if (temp1.IndexOf("/password:") == 0)
        {
          connectForm.textBoxPassword.Text = temp.Remove(0, 10);
        }
        else if (temp1.IndexOf("/?") == 0)
        {
          MessageBox.Show("Commandline: /remote:xxx.xxx.xxx /username:xxxxx /password:xxxxx", "Openstore Config", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return;
        }
      }

      // The dialog appears only if one of the three fields is still empty. Whatever it leaves in
      // the remote field decides whether the program works remotely, and an empty name means
      // local.
      if (((connectForm.textBoxRemoteMachine.Text.Length == 0) ||
           (connectForm.textBoxUsername.Text.Length == 0))	||
           (connectForm.textBoxPassword.Text.Length == 0))
      {
          connectForm.ShowDialog();
      }
      remoteMachineName = connectForm.textBoxRemoteMachine.Text;

      if (connectForm.textBoxRemoteMachine.Text.Length > 0)
      {
        // The registry helper is pointed at the remote machine, and then `net use` opens a session
        // with the quoted credentials. WaitForExit makes sure that command has finished before the
        // registry is opened.
        LORROLIO.OpenStore.OSRegistry.OSRegistry.SetRemoteMachineName(connectForm.textBoxRemoteMachine.Text);
        Process process = new Process();
        process.StartInfo.FileName = "net.exe";
        process.StartInfo.Arguments = "use " + QuoteArgument(@"\\" + connectForm.textBoxRemoteMachine.Text) + " " + QuoteArgument(connectForm.textBoxPassword.Text) + " /user:" + QuoteArgument(connectForm.textBoxUsername.Text);
        process.StartInfo.UseShellExecute = false;
        process.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
        process.StartInfo.CreateNoWindow = true;
        process.Start();
        process.WaitForExit();
        try
        {
          // Opening the remote HKLM root serves as the connection test. Any exception shows its
          // message and ends the program before Form1 is created.
          RegistryKey remoteLocalMachine =
              RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, connectForm.textBoxRemoteMachine.Text);
          RegistryKey subKey = null;
          subKey = remoteLocalMachine.OpenSubKey(@"");
        }
        catch (Exception ex)
        {
          MessageBox.Show("Sorry, can't connect to the machine.\r\nMessage: " + ex.Message);
          return;
        }
      }
      Application.Run(new Form1());
		}

    // Wraps a value in quotes so that it is passed as a single argument.
    private static string QuoteArgument(string value)
    {
      // Backslashes before a quote are doubled and the quote is escaped. Trailing backslashes are
      // doubled so they cannot escape the closing quote. For example, a"b becomes "a\"b" and dir\
      // becomes "dir\\".
      string escaped = Regex.Replace(value, "(\\\\*)\"", "$1$1\\\"");
      escaped = Regex.Replace(escaped, "(\\\\+)$", "$1$1");
      return "\"" + escaped + "\"";
    }

    void WorkerThreadFunctionConnect()
    {
      // The progress form is created on this worker thread and kept responsive by pumping its
      // messages every 100 ms. The loop has no exit, so the thread keeps running.
      Progress = new OpenStoreConfig.ProgressForm();
      Progress.progressBar1.Maximum = 250;
      Progress.progressBar1.Value = 0;
      Progress.Show();
      while (true)
      {
        Application.DoEvents();
        Thread.Sleep(100);
      }
    }

		// Handles the Load event of the Form1 control.
    // Populates and initializes the form with the current settings.
    // Arguments:
    //  sender - Source of the event.
    //  e - Event arguments.
		private void Form1_Load(object sender, System.EventArgs e)
		{
        // Security is set on both keys before LoadInfo reads the settings.
        SetSecurityHKLMRegistryKey("software\\OLEforRetail");
        SetSecurityHKLMRegistryKey("software\\LORROLIO\\openstore");

				VirtualOSFormatText = new OSFormatText();
        // When working remotely, the progress window runs on its own thread so it can still redraw
        // while LoadInfo works on the UI thread. When working locally, a hidden instance is
        // created instead.
        if (remoteMachineName.Length > 0)
        {
          sthread = new Thread(new ThreadStart(WorkerThreadFunctionConnect));
          sthread.Start();
        }
        else
        {
          Progress = new OpenStoreConfig.ProgressForm();
          Progress.Visible = false;
        }
        LoadInfo();
				// Show, or hide page elements according to the DB version
        if ((DBversion != null) && (DBversion <= 15))
				{
					label38.Visible = false;
					textBoxPrefix.Visible = false;
					groupBox2.Visible = false;
					groupBox5.Visible = true;
					groupBox5.Location = groupBox2.Location;
					checkBoxDisplayClientInfo.Visible = true;
					checkBoxBlankEmail.Visible = false;
					checkBoxBlankPostalCode.Visible = false;
				}
				else
				{
					groupBox2.Visible = true;
					groupBox5.Visible = false;
					checkBoxDisplayClientInfo.Visible = true;
					checkBoxBlankEmail.Visible = true;
					checkBoxBlankPostalCode.Visible = true;
				}
				// The LCID picks the language of each description, and the variables array is
				// filled before any description is looked up.
				int culture = Thread.CurrentThread.CurrentCulture.LCID;
				FormatParser.FillVariablesArray();

				// Set button captions from the description of AM,CN,...
    		buttonAM.Text = "AM" + " (" + FormatParser.GetVariableDescription("AM", culture) + ")";
				buttonCN.Text = "CN" + " (" + FormatParser.GetVariableDescription("CN", culture) + ")";
				buttonBN.Text = "BN" + " (" + FormatParser.GetVariableDescription("BN", culture) + ")";
				buttonDN.Text = "DN" + " (" + FormatParser.GetVariableDescription("DN", culture) + ")";
				buttonTN.Text = "TN" + " (" + FormatParser.GetVariableDescription("TN", culture) + ")";
				buttonDT.Text = "DT" + " (" + FormatParser.GetVariableDescription("DT", culture) + ")";
				// buttonR1 and buttonR2 are labelled with the variables RA and RB.
				buttonR1.Text = "RA" + " (" + FormatParser.GetVariableDescription("RA", culture) + ")";
				buttonR2.Text = "RB" + " (" + FormatParser.GetVariableDescription("RB", culture) + ")";
				buttonTA.Text = "TA" + " (" + FormatParser.GetVariableDescription("TA", culture) + ")";
				buttonDE.Text = "DE" + " (" + FormatParser.GetVariableDescription("DE", culture) + ")";
		}

		// Handles the Click event of the buttonApply control.
    // Checks the custom display position and applies the user changes.
    // Arguments:
    //  sender - Source of the event.
    //  e - Event arguments.
		private void buttonApply_Click(object sender, System.EventArgs e)
		{
					bool errorFound = false;
					// Index 3 is the custom display position, and only then are the four fields
					// checked.
					if (comboBoxDisplayLocation.SelectedIndex == 3)
					{
						// Empty or non-numeric text is taken as -1, so it fails the range check
						// below and shows the warning for that field.
						int inputValue, inputValue2, inputValue3, inputValue4;
						if (!int.TryParse(textBoxTop.Text, out inputValue)) inputValue = -1;
						if (!int.TryParse(textBoxLeft.Text, out inputValue2)) inputValue2 = -1;
						if (!int.TryParse(textBoxWidth.Text, out inputValue3)) inputValue3 = -1;
						if (!int.TryParse(textBoxHeight.Text, out inputValue4)) inputValue4 = -1;
						labelWarning.Visible = false;
						// Top and left must be 0–2000, and width and height must be 100–2000. Each
						// failing check overwrites the label, so only the last failing field is
						// named. For example, Top "abc" (-1) with Width 50 shows InvalidWidth.
						if (inputValue < 0 || inputValue > 2000)
						{
							labelWarning.Text = resource.GetString("InvalidTop");
							errorFound = true;
							labelWarning.Visible = true;
						} // if (inputValue < 0 || inputValue > 2000)
						if (inputValue2 < 0 || inputValue2 > 2000)
						{
							labelWarning.Text = resource.GetString("InvalidLeft");
							errorFound = true;
							labelWarning.Visible = true;
						} // if (inputValue2 < 0 || inputValue2 > 2000)
						if (inputValue3 < 100 || inputValue3 > 2000)
						{
							labelWarning.Text = resource.GetString("InvalidWidth");
							errorFound = true;
							labelWarning.Visible = true;
						} // if (inputValue3 < 100 || inputValue3 > 2000)
						if (inputValue4 < 100 || inputValue4 > 2000)
						{
							labelWarning.Text = resource.GetString("InvalidHeight");
							errorFound = true;
							labelWarning.Visible = true;
						} // if (inputValue4 < 100 || inputValue4 > 2000)
					}
					if (!errorFound)
					{
						// Saving needs both no range error and correctMask set. An entry is
						// written to the OpenStoreConfigLog event log before SaveInfo runs.
						if (correctMask)
						{
							labelWarning.Visible = false;
              EventLog eventlog = new EventLog("OpenStoreConfigLog", ".", "OpenStoreConfig");
              eventlog.WriteEntry("Apply button has been pushed on machine: " + eventlog.MachineName);
							SaveInfo();
						} // if (correctMask)
					} // if (!errorFound)
		}
    // Handles the Click event of the buttonReload control.
    // Repopulates the fields with the current settings from the registry.
    // Arguments:
    //  sender - Source of the event.
    //  e - Event arguments.
		private void buttonReload_Click(object sender, System.EventArgs e)
		{
	    LoadInfo();
		}
    /// <summary>
    /// This handler and the next three only enable Apply and flag the printer settings tab as
    /// modified.
    /// </summary>
    private void radioButtonAsyncAuto_CheckedChanged(object sender, System.EventArgs e)
		{
      buttonApply.Enabled = true;
			PrinterSettingsTabModified = true;
		}

    private void radioButtonAsyncOn_CheckedChanged(object sender, System.EventArgs e)
		{
      buttonApply.Enabled = true;
			PrinterSettingsTabModified = true;
		}

    private void radioButtonAsyncOff_CheckedChanged(object sender, System.EventArgs e)
		{
      buttonApply.Enabled = true;
			PrinterSettingsTabModified = true;
		}

    private void numericUpDownCharsPerLine_ValueChanged(object sender, System.EventArgs e)
		{
      buttonApply.Enabled = true;
			PrinterSettingsTabModified = true;
		}

    // Converts the string 'T','Y','J' or '1' into true otherwise false
    static private bool IsDBValueTrue(string Value)
    {
      // The comparison is exact and case-sensitive, so "t", "yes", "" and null all give false.
      if (Value == "T" || Value == "Y" || Value == "J" ||
          Value == "1")
        return true;
      else
        return false;
    }
  }
}
