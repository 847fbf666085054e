using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace OpenStoreConfig
{
	/// <summary>
	/// The per-tender options of OSTender as the settings-per-tender grid shows them. Each option
	/// column holds 'T' or 'F'; NULL means the option does not apply to that tender.
	/// </summary>
	public class TenderSettings
	{
		public class SettingsItem
		{
			public string TenderName;
			public string TenderDesc;
			public bool IsCashDrawerOpen;
			public bool IsCashDrawerOpenEnabled;
			public bool IsDebitCard;
			public bool IsDebitCardEnabled;
			public bool IsPrintStoreCopy;
			public bool IsPrintStoreCopyEnabled;
			public bool IsClientMandatory;
			public bool IsClientMandatoryEnabled;
			public bool IsPrintToSlip;
			public bool IsPrintToSlipEnabled;
		}

		/// <summary>The option columns, in the order of the grid's columns 2 to 6.</summary>
		static readonly string[] Columns = { "IsCashDrawerOpen", "IsDebitCard", "IsPrintStoreCopy", "IsClientMandatory", "IsPrintToSlip" };

		/// <summary>
		/// Reads every tender's options. The description is the tender's own; lcid is the language
		/// the caller shows, kept for a description table per language.
		/// </summary>
		public static bool GetTenderSettings(SqlConnection connection, int lcid, out List<SettingsItem> settings)
		{
			settings = new List<SettingsItem>();
			try
			{
				SqlCommand command = new SqlCommand("SELECT TenderName, TenderDesc, IsCashDrawerOpen, IsDebitCard, IsPrintStoreCopy, IsClientMandatory, IsPrintToSlip FROM OSTender ORDER BY TenderName", connection);
				using (SqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						SettingsItem item = new SettingsItem();
						item.TenderName = reader[0].ToString();
						item.TenderDesc = reader[1].ToString();
						Read(reader, 2, out item.IsCashDrawerOpen, out item.IsCashDrawerOpenEnabled);
						Read(reader, 3, out item.IsDebitCard, out item.IsDebitCardEnabled);
						Read(reader, 4, out item.IsPrintStoreCopy, out item.IsPrintStoreCopyEnabled);
						Read(reader, 5, out item.IsClientMandatory, out item.IsClientMandatoryEnabled);
						Read(reader, 6, out item.IsPrintToSlip, out item.IsPrintToSlipEnabled);
						settings.Add(item);
					}
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		static void Read(SqlDataReader reader, int column, out bool value, out bool enabled)
		{
			enabled = !reader.IsDBNull(column);
			value = enabled && reader[column].ToString() == "T";
		}

		/// <summary>
		/// Writes the grid back: each option cell that may be changed (not read only) of each row.
		/// </summary>
		public static void SetTenderSettings(SqlConnection connection, int lcid, DataGridView grid)
		{
			foreach (DataGridViewRow row in grid.Rows)
			{
				if (row.IsNewRow)
					continue;
				for (int i = 0; i < Columns.Length; i++)
				{
					DataGridViewCell cell = row.Cells[i + 2];
					if (cell.ReadOnly)
						continue;
					SqlCommand command = new SqlCommand("UPDATE OSTender SET " + Columns[i] + "=@Value WHERE TenderName=@TenderName", connection);
					command.Parameters.AddWithValue("@Value", Convert.ToBoolean(cell.Value) ? "T" : "F");
					command.Parameters.AddWithValue("@TenderName", row.Cells[0].Value.ToString());
					command.ExecuteNonQuery();
				}
			}
		}
	}
}
