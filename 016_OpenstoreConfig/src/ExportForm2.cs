/*
 * Builds a check-box tree of settings sections and their entries, all ticked at the start. On OK
 * it walks the whole tree and fills selectedItems with the Name key of every ticked node at any
 * depth. A section's tick is copied to its children only when the user changes it. Its own key is
 * collected apart from its children's keys, so a section can be exported with none of its entries,
 * or left out while some of its entries are still collected.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace OpenstoreConfig
{
	/// <summary>
	/// Lets the user tick the sections and settings to export. selectedItems holds the keys of
	/// the ticked entries, as Export tests them.
	/// </summary>
	public class ExportForm2 : System.Windows.Forms.Form
	{
		public ArrayList selectedItems = new ArrayList();
		public TreeView treeViewItems;
		public Button buttonOK;
		private Button buttonCancel;

		public ExportForm2()
		{
			InitializeComponent();
			Add(null, "GENERAL_SETTINGS", "General settings",
				"COUNTRY", "Country", "LANGUAGE_ORDER", "Language order", "SCREEN_SIZE", "Screen size", "AUTO_RESTART", "Automatic restart");
			Add(null, "DEVICE_SETTINGS_ROOT", "Devices",
				"AVAILABLE_DEVICES", "OPOS devices", "DEVICE_SETTINGS", "Cash drawer check");
			Add(null, "PRINTER_SETTINGS", "Printer settings",
				"CHARS_PER_LINE", "Characters per line", "ERROR_ALERT", "Error alert", "ASYNC_MODE", "Async mode",
				"MAX_LINES_ON_SLIP", "Maximum lines on slip", "LEFT_MARGIN", "Slip offsets", "INSER_ALERT", "Slip insert alert");
			// Kept so the Defines section below can be nested under Advanced settings, one level
			// deeper than the other sections.
			TreeNode advanced = Add(null, "ADVANCED_SETTINGS", "Advanced settings",
				"OSC_IP", "OSC web server", "ADV_DB_SETTINGS", "Database connection");
			Add(advanced, "DEFINES", "Defines",
				"AUTHORIZED_SIGNATURE", "Authorized signature", "EDIT_CLIENT_PROFILE", "Edit client profile", "LAYAWAY", "Layaway",
				"NSF_PAYMENT", "NSF payment", "EX_TAX_MODIFY", "Tax modify", "TRAINING_MODE", "Training mode",
				"US_SLIP_MODE", "Slip printer", "UNKNOWN_BILL_NUMBERS", "Unknown bill numbers", "PITPOS", "PITPOS",
				"DEBUG", "Debug", "LORROLIO_ASKFORSALESPERSON", "Ask for salesperson");
			Add(null, "DB_SETTINGS", "Settings for all terminals",
				"DB_PARAMS", "Parameters", "NUMBER_OF_RECEIPTS", "Number of receipts", "PRINT_EMPLOYEE", "Print employee", "EFT", "EFT");
			Add(null, "CLIENT_PROFILE_LOYALTY", "Client profile and loyalty",
				"ENTER_CLIENT_NUMBER", "Enter client number", "CLIENT_PROFILE", "Client profile",
				"CLIENT_DEF_SELECTION", "Default selection", "CLIENT_PROF_PRINT_OPTIONS", "Client print options",
				"LOYALTY_PRINT_OPTIONS", "Loyalty print options");
			// These sections get no child nodes, so only their own key can appear in
			// selectedItems.
			Add(null, "OSFORMATTEXT", "Receipt texts");
			Add(null, "WINPRINT", "WinPrint");
			Add(null, "SETTINGS_PER_TENDER", "Settings per tender");
			treeViewItems.ExpandAll();
		}

		// Adds a ticked node with its key as Name, and ticked children from key/text pairs.
		private TreeNode Add(TreeNode parent, string key, string text, params string[] children)
		{
			TreeNode node = new TreeNode(text);
			node.Name = key;
			node.Checked = true;
			// The i + 1 bound drops a trailing key that has no text. For example, five strings
			// give two children, and the fifth string is ignored.
			for (int i = 0; i + 1 < children.Length; i += 2)
			{
				TreeNode child = node.Nodes.Add(children[i], children[i + 1]);
				child.Checked = true;
			}
			if (parent == null)
				treeViewItems.Nodes.Add(node);
			else
				parent.Nodes.Add(node);
			return node;
		}

		// Ticking or clearing a section does the same to its entries.
		private void treeViewItems_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// Changes made in code, including the child ticks set just below, arrive with Action
			// Unknown and stop here. The cascade therefore goes only one level per click: ticking
			// Advanced settings changes Defines but not the entries under Defines.
			if (e.Action == TreeViewAction.Unknown)
				return;
			foreach (TreeNode child in e.Node.Nodes)
				child.Checked = e.Node.Checked;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Cleared first, so pressing OK again does not add the same keys twice.
			selectedItems.Clear();
			Collect(treeViewItems.Nodes);
		}

		private void Collect(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Checked)
					selectedItems.Add(node.Name);
				// Recurses whether or not the node is ticked, so ticked entries under an unticked
				// section are still collected.
				Collect(node.Nodes);
			}
		}

		private void InitializeComponent()
		{
			this.treeViewItems = new System.Windows.Forms.TreeView();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// treeViewItems
			// 
			this.treeViewItems.CheckBoxes = true;
			this.treeViewItems.Location = new System.Drawing.Point(12, 12);
			this.treeViewItems.Name = "treeViewItems";
			this.treeViewItems.Size = new System.Drawing.Size(320, 400);
			this.treeViewItems.TabIndex = 0;
			this.treeViewItems.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewItems_AfterCheck);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(176, 420);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(257, 420);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			// 
			// ExportForm2
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(344, 455);
			this.Controls.Add(this.treeViewItems);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportForm2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export";
			this.ResumeLayout(false);
		}
	}
}
