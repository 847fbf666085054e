/*
 * A small fixed progress window, topmost and centred, whose bar moves one step per call.
 * PerformStep and Quit can be called from any thread: when InvokeRequired is true they call
 * themselves again through Invoke, which blocks until the UI thread has run them. Quit only hides
 * the window, and PerformStep does nothing while the window is hidden.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OpenStoreConfig 
{
	public class ProgressForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public ProgressBar progressBar1;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(0, 0);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(331, 23);
			this.progressBar1.Step = 1;
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar1.TabIndex = 0;
			// 
			// ProgressForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(330, 22);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ProgressForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Openstore config - Loading configuration";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		public ProgressForm()
		{
			InitializeComponent();
		}

		delegate void SetPerformStepCallback();

		public void PerformStep()
		{
			if (this.InvokeRequired) 
			{
				SetPerformStepCallback performStepCallback = new SetPerformStepCallback(PerformStep);
				this.Invoke(performStepCallback);
			}
			else
			{
				if (this.Visible)
				{
					progressBar1.PerformStep();
				}
			}
		}

		delegate void SetQuitCallback();

		public void Quit()
		{
			if (this.InvokeRequired) 
			{
				SetQuitCallback quitCallback = new SetQuitCallback(Quit);
				this.Invoke(quitCallback);
			}
			else
			{
				this.Visible = false;
			}
		}
	}
}
