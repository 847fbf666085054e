/*
 * Lays out a fixed-size dialog with three labelled text boxes, the password masked with '*'. The
 * boxes are public fields, and the form keeps no other copy of what is typed. OK is both the
 * AcceptButton and a DialogResult.OK button, so pressing Enter closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpenstoreConfig
{
	/// <summary>
	/// Asks for the machine whose settings are edited and the account to reach it with. An empty
	/// machine name edits this machine.
	/// </summary>
	public class ConnectForm : System.Windows.Forms.Form
	{
		public TextBox textBoxRemoteMachine;
		public TextBox textBoxUsername;
		public TextBox textBoxPassword;
		public Button OK;
		private Label labelRemoteMachine;
		private Label labelUsername;
		private Label labelPassword;

		public ConnectForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelRemoteMachine = new System.Windows.Forms.Label();
			this.textBoxRemoteMachine = new System.Windows.Forms.TextBox();
			this.labelUsername = new System.Windows.Forms.Label();
			this.textBoxUsername = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelRemoteMachine
			// 
			this.labelRemoteMachine.Location = new System.Drawing.Point(12, 15);
			this.labelRemoteMachine.Name = "labelRemoteMachine";
			this.labelRemoteMachine.Size = new System.Drawing.Size(110, 20);
			this.labelRemoteMachine.Text = "Remote machine";
			// 
			// textBoxRemoteMachine
			// 
			this.textBoxRemoteMachine.Location = new System.Drawing.Point(128, 12);
			this.textBoxRemoteMachine.Name = "textBoxRemoteMachine";
			this.textBoxRemoteMachine.Size = new System.Drawing.Size(180, 20);
			this.textBoxRemoteMachine.TabIndex = 0;
			// 
			// labelUsername
			// 
			this.labelUsername.Location = new System.Drawing.Point(12, 41);
			this.labelUsername.Name = "labelUsername";
			this.labelUsername.Size = new System.Drawing.Size(110, 20);
			this.labelUsername.Text = "User name";
			// 
			// textBoxUsername
			// 
			this.textBoxUsername.Location = new System.Drawing.Point(128, 38);
			this.textBoxUsername.Name = "textBoxUsername";
			this.textBoxUsername.Size = new System.Drawing.Size(180, 20);
			this.textBoxUsername.TabIndex = 1;
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(12, 67);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(110, 20);
			this.labelPassword.Text = "Password";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(128, 64);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(180, 20);
			this.textBoxPassword.TabIndex = 2;
			// 
			// OK
			// 
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.Location = new System.Drawing.Point(233, 96);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75, 23);
			this.OK.TabIndex = 3;
			this.OK.Text = "OK";
			// 
			// ConnectForm
			// 
			this.AcceptButton = this.OK;
			this.ClientSize = new System.Drawing.Size(320, 131);
			this.Controls.Add(this.labelRemoteMachine);
			this.Controls.Add(this.textBoxRemoteMachine);
			this.Controls.Add(this.labelUsername);
			this.Controls.Add(this.textBoxUsername);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.textBoxPassword);
			this.Controls.Add(this.OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConnectForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Openstore Config - Connect";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
