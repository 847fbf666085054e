/*
 * Holds regional settings for eight countries as a table of rows, one per setting name, each with
 * one value per country column. WriteToRegistry chooses the column whose iCountry value equals the
 * requested country code and writes every row as a string value under the current user's Control
 * Panel\International key. It then sets one value under a machine-wide software key to an empty
 * string. The column order is fixed by the parameters of Add.
 */
using System;
using System.Resources;
using System.Collections;
using Microsoft.Win32;

namespace OpenstoreConfig
{
	public class CountryData
	{
		/// <summary>
		/// Number of country columns; the data array of each row has this many entries, indexed in
		/// the parameter order of Add.
		/// </summary>
		public const int CountryCount = 8;
		public string valueName;
		public string[] data;
		
		public CountryData()
		{
			data = new string[CountryCount];
		}
	}

	public class InternationalData
	{
		private ArrayList countryData;

		public InternationalData()
		{
			countryData = new ArrayList();
			// The iCountry row must stay first, because WriteToRegistry finds the column by
			// reading row 0.
			Add("iCountry",			"32",	"2",	"49",		"31",		"44",				"1",		"34",		"351");
			Add("iCalendarType",	"1",	"1",	"1",		"1",		"1",				"1",		"1",		"1");
			Add("iCurrDigits",		"2",	"2",	"2",		"2",		"2",				"2",		"2",		"2");
			Add("iCurrency",		"2",	"2",	"2",		"2",		"2",				"2",		"2",		"2");
			Add("iDate",			"1",	"1",	"1",		"1",		"1",				"0",		"1",		"1");
			Add("iDigits",			"2",	"2",	"2",		"2",		"2",				"2",		"2",		"2");
			Add("iFirstDayOfWeek",	"0",	"6",	"0",		"0",		"0",				"6",		"0",		"0");
			Add("iFirstWeekOfYear",	"2",	"0",	"2",		"2",		"0",				"0",		"0",		"0");
			Add("iLZero",			"1",	"1",	"1",		"1",		"1",				"1",		"1",		"1");
			Add("iMeasure",			"0",	"0",	"0",		"0",		"0",				"1",		"0",		"0");
			Add("iNegCurr",			"2",	"2",	"2",		"2",		"2",				"2",		"2",		"2");
			Add("iNegNumber",		"1",	"1",	"1",		"1",		"1",				"1",		"1",		"1");
			Add("iTime",			"1",	"0",	"1",		"1",		"1",				"0",		"1",		"1");
			Add("iTimePrefix",		"0",	"0",	"0",		"0",		"0",				"0",		"0",		"0");
			Add("iTLZero",			"1",	"0",	"1",		"1",		"1",				"0",		"0",		"0");
			Add("Locale",			"00000813","00001009","00000407","00000413","00000809","00000409","00000C0A","00000816");
			Add("NumShape",			"1",	"1",	"1",		"1",		"1",				"1",		"1",		"1");
			Add("s1159",			"",		"AM",	"",			"",			"AM",				"AM",		"",			"");
			Add("s2359",			"",		"PM",	"",			"",			"PM",				"PM",		"",			"");
			Add("sCountry",			"Belgium","Canada","Germany","Netherlands","United Kingdom","United States","Spain","Portugal");
			Add("sCurrency",		" ",	" ",	" ",		" ",		" ",				" ",		" ",		" ");
			Add("sDate",			"-",	"/",	".",		"-",		"/",				"/",		"/",		"/");
			Add("sDecimal",			",",	".",	",",		".",		".",				".",		",",		",");
			Add("sGrouping",		"3;0",	"3;0",	"3;0",		"3;0",		"3;0",				"3;0",		"3;0",		"3;0");
			Add("sLanguage",		"NLB",	"ENC",	"DEU",		"NLD",		"ENG",				"ENU",		"ESN",		"PTG");
			Add("sList",			";",	",",	";",		";",		",",				",",		";",		";");
			Add("sLongDate",		"dddd dd-MM-yyyy","dddd dd/MM/yyyy","dddd dd.MM.yyyy","dddd dd-MM-yyyy","dddd dd/MM/yyyy","dddd M/d/yyyy","dddd dd/MM/yyyy","dddd dd/MM/yyyy");
			Add("sMonDecimalSep",	",",	".",	",",		",",		".",				".",		",",		",");
			Add("sMonGrouping",		"3;0",	"3;0",	"3;0",		"3;0",		"3;0",				"3;0",		"3;0",		"3;0");
			Add("sMonThousandSep",	".",	",",	".",		".",		",",				",",		".",		".");
			Add("sNativeDigits",	"0123456789","0123456789","0123456789","0123456789","0123456789","0123456789","0123456789","0123456789");
			Add("sNegativeSign",	"-",	"-",	"-",		"-",		"-",				"-",		"-",		"-");
			Add("sPositiveSign",	"",		"",		"",			"",			"",					"",			"",			"");
			Add("sShortDate",		"dd-MM-yyyy","dd/MM/yyyy","dd.MM.yyyy","dd-MM-yyyy","dd/MM/yyyy","M/d/yyyy","dd/MM/yyyy","dd/MM/yyyy");
			Add("sThousand",		".",	",",	".",		".",		",",				",",		".",		".");
			Add("sTime",			":",	":",	":",		":",		":",				":",		":",		":");
			Add("sTimeFormat",		"HH:mm:ss","h:mm:ss tt","HH:mm:ss","HH:mm:ss","HH:mm:ss","h:mm:ss tt","H:mm:ss","H:mm:ss");
		}

		/// <summary>
		/// Adds one row with its values in column order Belgium, Canada, Germany, Netherlands,
		/// United Kingdom, United States, Spain, Portugal, the same order as the sCountry row.
		/// </summary>
		public void Add(string valueName, string beVal, string caVal, string geVal, string nlVal, string ukVal, string usVal, string spVal, string ptVal)
		{
			CountryData c = new CountryData();
			c.valueName = valueName;
			c.data[0] = beVal;
			c.data[1] = caVal;
			c.data[2] = geVal;
			c.data[3] = nlVal;
			c.data[4] = ukVal;
			c.data[5] = usVal;
			c.data[6] = spVal;
			c.data[7] = ptVal;
			countryData.Add( c );
		}

		public void WriteToRegistry(int countryID, bool onlyWriteIfChanged)
		{
			CountryData head = (CountryData)countryData[0];
			// Column 3 (Netherlands) is used when no column's iCountry matches; e.g. 44 selects
			// column 4, while 99 falls back to column 3 and so writes iCountry 31.
			int index = 3;
			for (int i = 0; i < CountryData.CountryCount; i++)
			{
				if (head.data[i] == countryID.ToString())
				{
					index = i;
					break;
				}
			}
			RegistryKey CurrentUser = Registry.CurrentUser;
			RegistryKey RegControlPanel = CurrentUser.CreateSubKey("Control Panel\\International");
			// A missing iCountry value converts to 0. The check compares the stored value with the
			// requested code rather than the column actually chosen, so with onlyWriteIfChanged an
			// unmatched code still differs from the stored one and is written again on each call.
			int OldCountryId = Convert.ToInt32(RegControlPanel.GetValue("iCountry"));
			if (OldCountryId == countryID)
			{
				if (onlyWriteIfChanged) return;
			}

			// Every row is written, replacing any existing values of the same name.
			foreach( CountryData c in countryData )
			{
				RegControlPanel.SetValue( c.valueName, c.data[index] );
			}

			RegistryKey LocalMachine = Registry.LocalMachine;
			// CreateSubKey opens each key if it exists and creates it otherwise.
			RegistryKey Software = LocalMachine.CreateSubKey("Software\\LORROLIO");
			RegistryKey Openstore = Software.CreateSubKey("Openstore");
			RegistryKey Defines = Openstore.CreateSubKey("Defines");
			Defines.SetValue("LORROLIO_NL_CLIENTFORMAT", "");
		}
	}
}
