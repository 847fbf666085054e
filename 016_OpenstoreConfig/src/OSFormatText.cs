/*
 * Keeps one language's format-text lines in the Records list and moves them between that list and
 * the OSFormatText table. LoadRecordsFromDb fills the list sorted by section and line number. The
 * section methods read and edit the list in memory, and SaveRecordsToDb writes the whole list back
 * in one transaction. GetPossibleSections separately asks a stored procedure which sections a
 * language may use. Database errors are caught and reported as a false return instead of an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Resources;
using System.Windows.Forms;

using LORROLIO.OpenStore.OSRegistry;

namespace OpenstoreConfig
{
    public class OSFormatText
    {
        /// <summary>
        /// Every instance method shares this list; its order is whatever the last load and later
        /// add and delete calls produced.
        /// </summary>
        public List<OSFormatTextRecord> Records;

        public OSFormatText()
        {
            Records = new List<OSFormatTextRecord>();
        }

        public static bool GetPossibleSections(SqlConnection conn, int LanguageID, out List<FormatTextItem> Sections)
        {
            Sections = new List<FormatTextItem>();

            try
            {
                String strSQL = "EXEC AP_OSGetPermissibleFormatText " + LanguageID.ToString();
                SqlCommand cmd = new SqlCommand(strSQL, conn);
                using (SqlDataReader reader = cmd.ExecuteReader())
                while (reader.Read())
                {
                    FormatTextItem Item = new FormatTextItem();
                    Item.TenderName = reader["TenderName"].ToString();
                    Item.TenderDesc = reader["TenderDesc"].ToString();
                    Item.FooterType = reader["FooterType"].ToString();
                    Item.FooterTypeDesc = reader["FooterTypeDesc"].ToString();
                    Item.Section = reader["Section"].ToString();
                    // IsUsed is true only when the column's text is exactly "1"; any other value,
                    // including NULL, gives false.
                    Item.IsUsed = (reader["IsUsed"].ToString() == "1");
                    Sections.Add(Item);
                }
            }
            catch
            {
                // Sections is assigned before the try, so on failure the caller still gets a list,
                // possibly holding rows read before the error.
                return false;
            }

            return true;
        }

       
        public bool LoadRecordsFromDb(SqlConnection conn, int LanguageID)
        {
            // Clearing first means a failed load leaves Records empty or partly filled, never
            // mixed with the previous lines.
            Records.Clear();

            try
            {
                // This ORDER BY is what lets GetRecordsOfSection return a section's lines in
                // line-number order, since that method keeps list order.
                String strSQL = "SELECT * FROM OSFormatText WHERE LanguageID = " 
                    + LanguageID.ToString() + " ORDER BY Section, LineNumber";
                SqlCommand cmd = new SqlCommand(strSQL, conn); 
                using (SqlDataReader reader = cmd.ExecuteReader())
                while (reader.Read())
                {
                    OSFormatTextRecord r = new OSFormatTextRecord();
                    // Convert.ToInt32 throws on a NULL column, which ends the load with false.
                    r.LanguageID = Convert.ToInt32(reader["LanguageID"]);
                    r.Section = reader["Section"].ToString();
                    r.LineNumber = Convert.ToInt32(reader["LineNumber"]);
                    r.FormatText = reader["FormatText"].ToString();
                    Records.Add(r);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        public bool SaveRecordsToDb(SqlConnection conn, int LanguageID)
        {
            String strSQL;
            SqlCommand cmd;
            int i;

            try
            {
                // The transaction is opened with plain SQL on this connection, so the delete and
                // every insert that follow belong to it until COMMIT or the rollback below.
                strSQL = "BEGIN TRAN";
                cmd = new SqlCommand(strSQL, conn);
                cmd.ExecuteNonQuery();

                // First remove old records
                strSQL = String.Format("DELETE FROM OSFormatText WHERE LanguageID = '{0}'", LanguageID);
                cmd = new SqlCommand(strSQL, conn);
                cmd.ExecuteNonQuery();

                // Each row is inserted with its record's own LanguageID, not the method's
                // argument; with an empty list the save only deletes the language's rows.
                for (i = 0; i < Records.Count; i++)
                {
                    // VALUES without a column list relies on the table's columns being ordered
                    // LanguageID, Section, LineNumber, FormatText.
                    strSQL = "INSERT INTO OSFormatText VALUES "
                        + "(@LanguageID, @Section, @LineNumber, @FormatText)";

                    cmd = new SqlCommand(strSQL, conn);
                    cmd.Parameters.AddWithValue("@LanguageID", Records[i].LanguageID);
                    cmd.Parameters.AddWithValue("@Section", Records[i].Section ?? String.Empty);
                    cmd.Parameters.AddWithValue("@LineNumber", Records[i].LineNumber);
                    cmd.Parameters.AddWithValue("@FormatText", Records[i].FormatText ?? String.Empty);
                    cmd.ExecuteNonQuery();
                }

                strSQL = "COMMIT TRAN";
                cmd = new SqlCommand(strSQL, conn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                try
                {
                    // The @@TRANCOUNT check skips ROLLBACK when no transaction is open, as when
                    // BEGIN TRAN itself failed; errors here are swallowed so the method still
                    // returns false.
                    cmd = new SqlCommand("IF @@TRANCOUNT > 0 ROLLBACK TRAN", conn);
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                }
                return false;
            }

            return true;
        }

        public List<OSFormatTextRecord> GetRecordsOfSection(String Section)
        {
            List<OSFormatTextRecord> Items = new List<OSFormatTextRecord>();

            // String equality is used, so a null Section matches records whose Section is null.
            for (int i = 0; i < Records.Count; i++)
                if (Section == Records[i].Section)
                    Items.Add(Records[i]);

            return Items;
        }

        public bool DeleteRecordsOfSection(String Section)
        {
            bool retVal = false;

            for (int i = 0; i < Records.Count; i++)
                if (Section == Records[i].Section)
                {
                    // The post-decrement keeps i on the element that shifted into the freed slot:
                    // with sections A, B, B, C and B to delete, removing index 1 leaves A, B, C
                    // and the next pass checks index 1 again.
                    Records.RemoveAt(i--);
                    retVal = true;
                }
            // True when at least one record matched.
            return retVal;
        }

        public bool AddRecord(OSFormatTextRecord record)
        {
            // No check is made for an existing record with the same Section and LineNumber;
            // duplicates stay in the list and each gets its own INSERT on save.
            Records.Add(record);
            return true;
        }
    }
}
