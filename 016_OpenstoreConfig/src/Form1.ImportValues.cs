/*
 * Copies stored settings into the form's controls and reads the screen width back. A width picks
 * one resolution radio button, a country ID picks the matching country entry, and a list of
 * language ID strings fills the language order list. GetSelectedScreenWidth reverses the width
 * mapping.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;

namespace OpenstoreConfig
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		private void ImportScreenWidth(int screenWidth)
		{
			switch ( screenWidth )
			{
				case 640 : radioButton640480.Checked = true; break;
				case 800 : radioButton800600.Checked = true; break;
				case 1024 : radioButton1024768.Checked = true; break;
				case 1152 : radioButton1152864.Checked = true; break;
				case 1280 : radioButton1280960.Checked = true; break;
				// Any width not listed, such as 0 or 1600, selects full screen, which
				// GetSelectedScreenWidth turns back into 0.
				default : radioButtonFullScreen.Checked = true; break;
			}
		}

		private void ImportCountry(int countryID)
		{
			// Entry 0 is the fallback when no item's data matches; the loop does not stop at a
			// match, so with duplicate IDs the last one wins.
			comboBoxCountry.SelectedIndex = 0;
			int iEnd = comboBoxCountry.Items.Count;
			for ( int i = 0; i < iEnd; i++ )
			{
				if ( ((DualItem)comboBoxCountry.Items[i]).data == countryID )
				{
					comboBoxCountry.SelectedIndex = i;
				}
			}
		}

		private int GetSelectedScreenWidth()
		{
			int screenWidth = 0;
			if ( radioButton640480.Checked ) 
			{
				screenWidth = 640;
			}
			else if ( radioButton800600.Checked ) 
			{
				screenWidth = 800;
			}
			else if ( radioButton1024768.Checked ) 
			{
				screenWidth = 1024;
			}
			else if ( radioButton1152864.Checked ) 
			{
				screenWidth = 1152;
			}
			else if ( radioButton1280960.Checked ) 
			{
				screenWidth = 1280;
			}
			return screenWidth;
		}

		private void ImportLanguages(ArrayList languageIDs)
		{
			checkedListBoxLanguageOrder.Items.Clear();

			Languages languages = new Languages();

			int n;
			string abr;
			foreach ( string s in languageIDs )
			{
				// A non-numeric ID makes Convert.ToInt32 throw; IDs with an empty abbreviation are
				// skipped.
				n = Convert.ToInt32(s, NumberFormatInfo.InvariantInfo);
				abr = languages.GetLangAbbreviation(n);
				if ( abr != "" )
				{
					checkedListBoxLanguageOrder.Items.Add(new DualItem(resource.GetString("language" + abr), n));
					checkedListBoxLanguageOrder.SetItemCheckState(checkedListBoxLanguageOrder.Items.Count - 1, CheckState.Checked);
				}
			}
			int langID;
			// Known languages not already listed are appended unchecked, after the stored ones, so
			// each known language still shows up.
			for ( int i = 0; i < languages.Count(); i++ )
			{
				langID = languages.GetLanguage(i).langId;
				if ( FindDataInCheckedListBox(checkedListBoxLanguageOrder, langID) == -1 )
				{
					abr = languages.GetLangAbbreviation(langID);
					checkedListBoxLanguageOrder.Items.Add(new DualItem(resource.GetString("language" + abr), langID));
				}
			}

		}
	}
}
