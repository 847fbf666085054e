/*
 * Shows a dialog that takes an unlock code, checks it, and sets powerUser or administrator before
 * closing. A valid code is seven characters chained by XOR plus a checksum digit. DecryptNumber
 * undoes EncryptNumber, and buttonOk_Click then checks the embedded day of year and reads the role
 * digit at the end. A masked entry starting with P that matches a fixed XOR-encoded string shows
 * two buttons. Each button puts a freshly generated code into the text box for OK to check. The
 * constructor sets the UI culture before building controls, so both designer and message strings
 * come from localized resources.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Globalization;

using LORROLIO.OpenStore.OSRegistry;

namespace OpenstoreConfig
{
	/// <summary>
	/// Summary description for UnlockForm.
	/// </summary>
	public class UnlockForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxUnlockCode;
		private System.Windows.Forms.Button buttonOk;

		// Boolean variables to pass back the result
		public bool powerUser;
		public bool administrator;

		private System.Windows.Forms.Button buttonGenPowerUser;
		private System.Windows.Forms.Button buttonGenAdmin;
		/// <summary>
		/// Looks up the passwordError message under the culture chosen in the constructor.
		/// </summary>
		private ResourceManager resource;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UnlockForm()
		{
			// Read LanguageID from registry
			try
			{
				long LanguageID = 0;
				// Only 1033 and 1043 are kept; a failed registry read or any other ID falls back
				// to 1033, and any exception leaves the thread's culture unchanged.
				if (!OSRegistry.GetPreferableLanguageID(out LanguageID)) LanguageID = 1033;
				if ((LanguageID != 1033)&&(LanguageID != 1043)) LanguageID = 1033;
				CultureInfo c = new CultureInfo((int)LanguageID);
				System.Threading.Thread.CurrentThread.CurrentCulture = c;
				System.Threading.Thread.CurrentThread.CurrentUICulture = c;
			}
			catch (Exception) {}
			// The thread cultures must be set before this and InitializeComponent, so that both
			// resource lookups return the localized strings.
			resource = new ResourceManager("OpenStoreConfig.strings", Assembly.GetExecutingAssembly());

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Upper casing matters because CharToHex recognizes only digits and A to F.
			textBoxUnlockCode.CharacterCasing = CharacterCasing.Upper;

			// Initial values
			powerUser = false;
			administrator = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UnlockForm));
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxUnlockCode = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonGenPowerUser = new System.Windows.Forms.Button();
            this.buttonGenAdmin = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
            this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
            this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
            this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
            this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
            this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
            this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
            this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
            this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
            this.label1.Name = "label1";
            this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
            this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
            this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
            this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
            // 
            // textBoxUnlockCode
            // 
            this.textBoxUnlockCode.AccessibleDescription = resources.GetString("textBoxUnlockCode.AccessibleDescription");
            this.textBoxUnlockCode.AccessibleName = resources.GetString("textBoxUnlockCode.AccessibleName");
            this.textBoxUnlockCode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxUnlockCode.Anchor")));
            this.textBoxUnlockCode.AutoSize = ((bool)(resources.GetObject("textBoxUnlockCode.AutoSize")));
            this.textBoxUnlockCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxUnlockCode.BackgroundImage")));
            this.textBoxUnlockCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxUnlockCode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxUnlockCode.Dock")));
            this.textBoxUnlockCode.Enabled = ((bool)(resources.GetObject("textBoxUnlockCode.Enabled")));
            this.textBoxUnlockCode.Font = ((System.Drawing.Font)(resources.GetObject("textBoxUnlockCode.Font")));
            this.textBoxUnlockCode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxUnlockCode.ImeMode")));
            this.textBoxUnlockCode.Location = ((System.Drawing.Point)(resources.GetObject("textBoxUnlockCode.Location")));
            this.textBoxUnlockCode.MaxLength = ((int)(resources.GetObject("textBoxUnlockCode.MaxLength")));
            this.textBoxUnlockCode.Multiline = ((bool)(resources.GetObject("textBoxUnlockCode.Multiline")));
            this.textBoxUnlockCode.Name = "textBoxUnlockCode";
            this.textBoxUnlockCode.PasswordChar = ((char)(resources.GetObject("textBoxUnlockCode.PasswordChar")));
            this.textBoxUnlockCode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxUnlockCode.RightToLeft")));
            this.textBoxUnlockCode.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxUnlockCode.ScrollBars")));
            this.textBoxUnlockCode.Size = ((System.Drawing.Size)(resources.GetObject("textBoxUnlockCode.Size")));
            this.textBoxUnlockCode.TabIndex = ((int)(resources.GetObject("textBoxUnlockCode.TabIndex")));
            this.textBoxUnlockCode.Text = resources.GetString("textBoxUnlockCode.Text");
            this.textBoxUnlockCode.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxUnlockCode.TextAlign")));
            this.textBoxUnlockCode.Visible = ((bool)(resources.GetObject("textBoxUnlockCode.Visible")));
            this.textBoxUnlockCode.WordWrap = ((bool)(resources.GetObject("textBoxUnlockCode.WordWrap")));
            this.textBoxUnlockCode.TextChanged += new System.EventHandler(this.textBoxUnlockCode_TextChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.AccessibleDescription = resources.GetString("buttonOk.AccessibleDescription");
            this.buttonOk.AccessibleName = resources.GetString("buttonOk.AccessibleName");
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonOk.Anchor")));
            this.buttonOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOk.BackgroundImage")));
            this.buttonOk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonOk.Dock")));
            this.buttonOk.Enabled = ((bool)(resources.GetObject("buttonOk.Enabled")));
            this.buttonOk.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonOk.FlatStyle")));
            this.buttonOk.Font = ((System.Drawing.Font)(resources.GetObject("buttonOk.Font")));
            this.buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("buttonOk.Image")));
            this.buttonOk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOk.ImageAlign")));
            this.buttonOk.ImageIndex = ((int)(resources.GetObject("buttonOk.ImageIndex")));
            this.buttonOk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonOk.ImeMode")));
            this.buttonOk.Location = ((System.Drawing.Point)(resources.GetObject("buttonOk.Location")));
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonOk.RightToLeft")));
            this.buttonOk.Size = ((System.Drawing.Size)(resources.GetObject("buttonOk.Size")));
            this.buttonOk.TabIndex = ((int)(resources.GetObject("buttonOk.TabIndex")));
            this.buttonOk.Text = resources.GetString("buttonOk.Text");
            this.buttonOk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOk.TextAlign")));
            this.buttonOk.Visible = ((bool)(resources.GetObject("buttonOk.Visible")));
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonGenPowerUser
            // 
            this.buttonGenPowerUser.AccessibleDescription = resources.GetString("buttonGenPowerUser.AccessibleDescription");
            this.buttonGenPowerUser.AccessibleName = resources.GetString("buttonGenPowerUser.AccessibleName");
            this.buttonGenPowerUser.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonGenPowerUser.Anchor")));
            this.buttonGenPowerUser.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonGenPowerUser.BackgroundImage")));
            this.buttonGenPowerUser.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonGenPowerUser.Dock")));
            this.buttonGenPowerUser.Enabled = ((bool)(resources.GetObject("buttonGenPowerUser.Enabled")));
            this.buttonGenPowerUser.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonGenPowerUser.FlatStyle")));
            this.buttonGenPowerUser.Font = ((System.Drawing.Font)(resources.GetObject("buttonGenPowerUser.Font")));
            this.buttonGenPowerUser.Image = ((System.Drawing.Image)(resources.GetObject("buttonGenPowerUser.Image")));
            this.buttonGenPowerUser.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonGenPowerUser.ImageAlign")));
            this.buttonGenPowerUser.ImageIndex = ((int)(resources.GetObject("buttonGenPowerUser.ImageIndex")));
            this.buttonGenPowerUser.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonGenPowerUser.ImeMode")));
            this.buttonGenPowerUser.Location = ((System.Drawing.Point)(resources.GetObject("buttonGenPowerUser.Location")));
            this.buttonGenPowerUser.Name = "buttonGenPowerUser";
            this.buttonGenPowerUser.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonGenPowerUser.RightToLeft")));
            this.buttonGenPowerUser.Size = ((System.Drawing.Size)(resources.GetObject("buttonGenPowerUser.Size")));
            this.buttonGenPowerUser.TabIndex = ((int)(resources.GetObject("buttonGenPowerUser.TabIndex")));
            this.buttonGenPowerUser.Text = resources.GetString("buttonGenPowerUser.Text");
            this.buttonGenPowerUser.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonGenPowerUser.TextAlign")));
            this.buttonGenPowerUser.Visible = ((bool)(resources.GetObject("buttonGenPowerUser.Visible")));
            this.buttonGenPowerUser.Click += new System.EventHandler(this.buttonGenPowerUser_Click);
            // 
            // buttonGenAdmin
            // 
            this.buttonGenAdmin.AccessibleDescription = resources.GetString("buttonGenAdmin.AccessibleDescription");
            this.buttonGenAdmin.AccessibleName = resources.GetString("buttonGenAdmin.AccessibleName");
            this.buttonGenAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonGenAdmin.Anchor")));
            this.buttonGenAdmin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonGenAdmin.BackgroundImage")));
            this.buttonGenAdmin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonGenAdmin.Dock")));
            this.buttonGenAdmin.Enabled = ((bool)(resources.GetObject("buttonGenAdmin.Enabled")));
            this.buttonGenAdmin.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonGenAdmin.FlatStyle")));
            this.buttonGenAdmin.Font = ((System.Drawing.Font)(resources.GetObject("buttonGenAdmin.Font")));
            this.buttonGenAdmin.Image = ((System.Drawing.Image)(resources.GetObject("buttonGenAdmin.Image")));
            this.buttonGenAdmin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonGenAdmin.ImageAlign")));
            this.buttonGenAdmin.ImageIndex = ((int)(resources.GetObject("buttonGenAdmin.ImageIndex")));
            this.buttonGenAdmin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonGenAdmin.ImeMode")));
            this.buttonGenAdmin.Location = ((System.Drawing.Point)(resources.GetObject("buttonGenAdmin.Location")));
            this.buttonGenAdmin.Name = "buttonGenAdmin";
            this.buttonGenAdmin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonGenAdmin.RightToLeft")));
            this.buttonGenAdmin.Size = ((System.Drawing.Size)(resources.GetObject("buttonGenAdmin.Size")));
            this.buttonGenAdmin.TabIndex = ((int)(resources.GetObject("buttonGenAdmin.TabIndex")));
            this.buttonGenAdmin.Text = resources.GetString("buttonGenAdmin.Text");
            this.buttonGenAdmin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonGenAdmin.TextAlign")));
            this.buttonGenAdmin.Visible = ((bool)(resources.GetObject("buttonGenAdmin.Visible")));
            this.buttonGenAdmin.Click += new System.EventHandler(this.buttonGenAdmin_Click);
            // 
            // UnlockForm
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.buttonGenPowerUser);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxUnlockCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonGenAdmin);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "UnlockForm";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.UnlockForm_Load);
            this.ResumeLayout(false);

        }
		#endregion

		private void UnlockForm_Load(object sender, System.EventArgs e)
		{
		
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{			
			// A code of three characters or fewer is not checked at all, and the form closes with
			// both flags false.
			if(textBoxUnlockCode.Text.Length > 3)
			{
				string result = DecryptNumber(textBoxUnlockCode.Text);
				/*
				//	Check if the number has expired.  (expiry is 7 days -- after system date)
				//  day of code generation is held in these variables, so just check against
				//	this + 7 
				 */
				if(result != "ERROR")
				{
					// Characters 3 to 5 of the decoded text hold the day of year written by
					// GenerateCode; for 0451231, i is 123 and the code is rejected once today's
					// day of year passes 130.
					int i = Convert.ToInt32(result.Substring(3,3));	
					// Allow 1 week's time for users to get access codes before they need
					// a new code.
					if( i + 7 > 365)
					{
						// Not exact as not dealing with new years, the point is just to see that
						// the data supplied is reasonable.
						i = i + 7 - 365;
					}
					if(Convert.ToInt32(System.DateTime.Now.DayOfYear) > (i + 7) )
					{
						result = "ERROR";
					}
				}
				if(result == "ERROR")
				{
					MessageBox.Show(resource.GetString("passwordError"));
				}
				else if(result.Length > 0)
				{
					// The last decoded character is the role digit: 1 sets powerUser, 2 sets
					// administrator, anything else sets neither.
					if(result.Substring((result.Length - 1),1) == "1")
					{
						powerUser = true;
					}
					else if(result.Substring((result.Length - 1),1) == "2")
					{
						administrator = true;
					}
				}
			}
			// The form closes on every path, so the caller learns the outcome only from the two
			// flags.
			Close();
		}

		private string SimpleEncrypt(string text) { 
			//encryption is a simple XOR with 5  
			string result = ""; 
			char character; 
			int ascii; 
 
			foreach(char c in text) 
			{ 
				character = c; 
				ascii = (int)character; 
				ascii = ascii ^ 5; 
				result = result + (char)ascii; 
			} 
			return result; 
		}

		private static int CharToHex(char ch)
		{
			if (ch >= '0' && ch <= '9')
				return ch - '0';
			if (ch >= 'A' && ch <= 'F')
				return ch - 'A' + 10;
			// Lowercase or non-hex characters give -1.
			return -1;
		}

		private static char HexToChar(int digit)
		{ 
			if (digit >= 0 && digit <= (int)9)
				return (char)(digit + '0');
			if (digit >= (int)10 && digit <= 15)
				return (char)(digit + 'A' - 10);
			// Values outside 0 to 15, such as an XOR involving -1, become a space.
			return ' ';
		}

		/// <summary>
		/// Each character after the first becomes its hex value XORed with the previous output
		/// character, and a checksum digit is appended. For example, 0451231 becomes 0410210. The
		/// checksum starts at 1, XORs all seven ASCII bytes and keeps the low four bits, which
		/// gives 7, so the code is 04102107.
		/// </summary>
		public static string EncryptNumber(string src)
		{			
			string buffer = "";
			
			// Encrypt source data
			byte[] b = new byte[src.Length];
			System.Text.ASCIIEncoding.ASCII.GetBytes(src,0,src.Length,b,0);
			byte nBuf = (byte)0;
			int j = 0;
			foreach(byte c in b)
			{
				int i = CharToHex((char)c);
				if(j > 0)
				{
					int k = CharToHex((char)nBuf);
					int l = i ^ k;
					char h = HexToChar(l);
					nBuf = (byte)h;
				}
				else
				{
					nBuf = (byte)c;
				}
				buffer += (char)nBuf;
				j++;
			}

			// Calculate and verification digit
			System.Byte[] de = new Byte[buffer.Length];
			System.Text.Encoding.ASCII.GetBytes(buffer, 0, buffer.Length, de, 0);
			int nCheckSum = 1;
			foreach(byte g in de)
				nCheckSum ^= Convert.ToInt32(g);
			nCheckSum &= 15;
			char checkSumChar = HexToChar(nCheckSum);
			buffer += checkSumChar;

			return(buffer);
		}

		/// <summary>
		/// The input must be eight characters, and the checksum recomputed over the first seven
		/// must equal the eighth. Each later character is then XORed with the previous encoded one,
		/// the same value EncryptNumber used, so 04102107 gives back 0451231. Any mismatch returns
		/// ERROR.
		/// </summary>
		public static string DecryptNumber(string src)
		{
			/*
			 * Verify code contents.
			 * */
			string last = src.Substring(src.Length - 1,1);
			src = src.Remove(src.Length - 1,1); // remove last digit
			if(src.Length != 7)
				return "ERROR";
			// Calculate verification digit
			byte[] b = new byte[src.Length];
			System.Text.ASCIIEncoding.ASCII.GetBytes(src,0,src.Length,b,0);
			int nCheckSum = 1;
			foreach(byte c in b)
				nCheckSum ^= Convert.ToInt32(c);
			nCheckSum &= 15;
			
			
			// If it is not equal with last digit; bad data
			if(nCheckSum != Convert.ToInt32(CharToHex(last[0]))) 
			{
				return "ERROR";
			}


			// Convert it back in 7 digit number
			string buffer="";
			b = new byte[src.Length];
			System.Text.ASCIIEncoding.ASCII.GetBytes(src,0,src.Length,b,0);
			int j = 0;
			foreach(byte c in b)
			{
				int i = CharToHex((char)c);
				if(j > 0)
				{
					int k = CharToHex((char)b[j-1]);
					int l = i ^ k;
					buffer+= HexToChar(l);
				}
				else
				{
					buffer+= (char)c;
				}
				j++;
			}
			return(buffer);
		}

		/// <summary>
		/// Builds the seven characters DecryptNumber expects: three-digit millisecond, three-digit
		/// day of year, then the role digit; a role that is not exactly one character throws.
		/// </summary>
		private string GenerateCode(string roleCode)
		{
			string result ="";
			if(roleCode.Length != 1)
				throw new Exception("roleCode can only be 1 digit long");

			result = string.Format("{0}{1}{2}",
				DateTime.Now.Millisecond.ToString().PadLeft(3,'0'),
				DateTime.Now.DayOfYear.ToString().PadLeft(3,'0'),
				roleCode.ToString()
				);

			string enc = UnlockForm.EncryptNumber(result);

			return enc;
		}

		private void textBoxUnlockCode_TextChanged(object sender, System.EventArgs e)
		{
			if(textBoxUnlockCode.Text.Length > 0)
			{
				// Only entries starting with P are masked and compared with the XOR-encoded fixed
				// string, and a match reveals both generator buttons.
				if(textBoxUnlockCode.Text.Substring(0,1) == "P")
				{
					textBoxUnlockCode.PasswordChar = '*';
					string matchCode = SimpleEncrypt("GENERATOR_CODE_PLACEHOLDER");
					if(textBoxUnlockCode.Text == matchCode)
					{
						buttonGenPowerUser.Visible = true;
						buttonGenAdmin.Visible = true;
					}
				}
			}
		}

		private void buttonGenPowerUser_Click(object sender, System.EventArgs e)
		{
			string matchCode = SimpleEncrypt("GENERATOR_CODE_PLACEHOLDER");
			if(textBoxUnlockCode.Text == matchCode)
			{
				// The generated code starts with a digit, so the TextChanged that this assignment
				// fires skips the P branch; the mask and buttons are therefore reset here.
				textBoxUnlockCode.Text = GenerateCode("1");
				textBoxUnlockCode.PasswordChar = '\0';
                buttonGenPowerUser.Visible = false;
                buttonGenAdmin.Visible = false;
			}
		}

		private void buttonGenAdmin_Click(object sender, System.EventArgs e)
		{
			string matchCode = SimpleEncrypt("GENERATOR_CODE_PLACEHOLDER");
			if(textBoxUnlockCode.Text == matchCode)
			{
				// Same steps as the power-user button, with role digit 2.
				textBoxUnlockCode.Text = GenerateCode("2");
				textBoxUnlockCode.PasswordChar = '\0';
                buttonGenPowerUser.Visible = false;
                buttonGenAdmin.Visible = false;
			}
		}

	}
}
