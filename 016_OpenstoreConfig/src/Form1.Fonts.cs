using System.Drawing;
using System.Windows.Forms;

namespace OpenstoreConfig
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The machine whose settings are edited; empty for this machine. Set by Main from ConnectForm.
		/// </summary>
		static string remoteMachineName = "";

		/// <summary>
		/// Fills the three display font lists with the installed font families, so the load can
		/// select the stored fonts by name.
		/// </summary>
		private void LoadFonts()
		{
			FontcomboBox.Items.Clear();
			NrFontcomboBox.Items.Clear();
			TotalFontcomboBox.Items.Clear();
			foreach (FontFamily family in FontFamily.Families)
			{
				FontcomboBox.Items.Add(family.Name);
				NrFontcomboBox.Items.Add(family.Name);
				TotalFontcomboBox.Items.Add(family.Name);
			}
		}
	}
}
