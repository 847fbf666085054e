/*
 * Drives OpenstoreConfig's Form1 as a user would and checks that loading shows the stored
 * settings. Reseed writes the values of the .reg file under STUBS_HOME into the test registry and
 * restores the WinPrint ini. Db and Sql reach the database named by the ODBC OpenStore registry
 * entry. Ctl and Call reach private fields and methods by reflection and are internal so that
 * other test classes can share them. Open shows the form so that Load runs before anything is
 * checked.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using OpenstoreConfig;
using Xunit;

namespace Tests
{
    /// <summary>016 OpenstoreConfig as a user runs it: Form1 created and loaded against the registry of
    /// stubs/OpenstoreConfig (HKCU under $STUBS_RUN/home, the HOME test.sh gives) and the SQL stand-in.</summary>
    public class OpenstoreConfigTests
    {
        /// <summary>
        /// Covers instance and static members of any visibility, so private designer fields and
        /// handlers can be reached.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Fails at once with a setup hint when the variable is missing.
        /// </summary>
        static string Env(string name) => Environment.GetEnvironmentVariable(name)
            ?? throw new InvalidOperationException(name + " is not set: start the stand-ins (stubs/start.sh) and source $STUBS_RUN/env");

        /// <summary>
        /// Reads a Form1 field by name and casts it; a wrong name makes GetField return null, and
        /// GetValue then throws.
        /// </summary>
        internal static T Ctl<T>(Form1 form, string name) => (T)typeof(Form1).GetField(name, Any).GetValue(form);

        /// <summary>
        /// GetMethod throws when Form1 has overloads of the name, so the name must be unique.
        /// </summary>
        internal static object Call(Form1 form, string name, params object[] args) => typeof(Form1).GetMethod(name, Any).Invoke(form, args);

        /// <summary>Sets the values of stubs/OpenstoreConfig/openstoreconfig.reg again and puts back its WinPrint ini. Done
        /// in this process: Mono keeps the keys it has opened in memory, so a file written by start.sh meanwhile is not read.</summary>
        internal static void Reseed()
        {
            // Must come before any value is written.
            TestRegistry.Require();
            string stubs = Path.Combine(Env("STUBS_HOME"), "OpenstoreConfig"), run = Env("STUBS_RUN");
            File.Copy(Path.Combine(stubs, "LORROLIOWinPrint.ini"), Path.Combine(run, "winprint", "LORROLIOWinPrint.ini"), true);
            string key = null;
            foreach (string raw in File.ReadAllLines(Path.Combine(stubs, "openstoreconfig.reg")))
            {
                // ${STUBS_RUN} placeholders become this run's folder, so paths in the .reg file
                // point into the run.
                string line = raw.Trim().Replace("${STUBS_RUN}", run);
                // A [key] line starts a section; its full path, hive included, is kept for
                // Registry.SetValue.
                Match k = Regex.Match(line, @"^\[(.*)\]$");
                // A value line is "name"=dword:eight hex digits or "name"="string", with backslash
                // escapes in the quoted parts; other lines, such as the header, match neither and
                // are skipped. Convert.ToInt32 in base 16 turns ffffffff into -1.
                Match v = Regex.Match(line, @"^""((?:[^""\\]|\\.)*)""=(?:dword:([0-9a-fA-F]{8})|""((?:[^""\\]|\\.)*)"")$");
                // 014 opens the POSDevices Config keys with a trailing backslash, which Mono keeps apart in memory
                if (k.Success) key = k.Groups[1].Value + (k.Groups[1].Value.EndsWith(@"\Config") ? @"\" : "");
                else if (v.Success)
                    Registry.SetValue(key, Regex.Unescape(v.Groups[1].Value), v.Groups[2].Success
                        ? (object)Convert.ToInt32(v.Groups[2].Value, 16) : Regex.Unescape(v.Groups[3].Value));
            }
        }

        internal static SqlConnection Db()
        {
            // Server and Database come from the ODBC data source entry; if either is missing, an
            // empty string is used.
            const string key = @"HKEY_LOCAL_MACHINE\SOFTWARE\ODBC\ODBC.INI\OpenStore";
            var c = new SqlConnection(string.Format("Data Source={0};Initial Catalog={1};Integrated Security=sspi;",
                Registry.GetValue(key, "Server", ""), Registry.GetValue(key, "Database", "")));
            // Returned open, so the caller owns and disposes it.
            c.Open();
            return c;
        }

        internal static object Sql(string sql, params object[] values)
        {
            using (var c = Db())
            using (var cmd = new SqlCommand(sql, c))
            {
                // Binds the values to @p0, @p1 and so on, in order.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                // Returns the first column of the first row, or null when there is none.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Creates and shows Form1 as Main does for this machine; Load reads every setting.</summary>
        internal static Form1 Open()
        {
            var form = new Form1();
            form.Show();
            // One DoEvents pass handles the messages queued by Show before the form is inspected.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void LoadShowsTheStoredSettingsOnEveryTab()
        {
            Reseed();
            // Changes the value in the database before the form opens, so Load must read it from
            // OSParam.
            Sql("UPDATE OSParam SET ParamValue=@p0 WHERE ParamName=@p1", "3", "NumberofReceiptsToPrint");
            using (Form1 form = Open())
            {
                // The combo items are DualItem objects, and data holds the stored id.
                Assert.Equal(31, ((DualItem)Ctl<ComboBox>(form, "comboBoxCountry").SelectedItem).data);
                var languages = Ctl<CheckedListBox>(form, "checkedListBoxLanguageOrder");
                Assert.Equal(new[] { 1043, 1033 }, new[] { ((DualItem)languages.Items[0]).data, ((DualItem)languages.Items[1]).data });
                Assert.True(languages.GetItemChecked(1));
                // Item 2 is expected unchecked, so not every listed language is turned on.
                Assert.False(languages.GetItemChecked(2));
                Assert.True(Ctl<RadioButton>(form, "radioButton1024768").Checked);
                Assert.Equal("opos.cashdrawer.tm", Ctl<ComboBox>(form, "comboBoxCashDrawer").Text);
                Assert.Equal("<none>", Ctl<ComboBox>(form, "comboBoxSlipPrinter").Text);
                Assert.Equal(36m, Ctl<NumericUpDown>(form, "numericUpDownSlipPrinterMaxLines").Value);
                Assert.Equal(Env("STUB_SQL_SERVER"), Ctl<TextBox>(form, "textBoxDbServer").Text);
                Assert.Equal(3m, Ctl<NumericUpDown>(form, "numericUpDownPrefNumberOfReceipts").Value);
                Assert.Equal(8, Ctl<DataGridView>(form, "dataGridViewTenders").Rows.Count);
                // The expected address is read from OESI_Param, not fixed, so it follows the seed
                // data.
                Assert.Equal(Sql("SELECT ParamValue FROM OESI_Param WHERE ParamName=@p0", "OESI_OSCWWWServer"), Ctl<TextBox>(form, "textBoxAdvOSCIP").Text);
            }
        }
    }
}
