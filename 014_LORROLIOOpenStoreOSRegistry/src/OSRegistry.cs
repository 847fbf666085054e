/*
 * Reads and writes settings for a point-of-sale application and its devices (cash drawer,
 * printers, database source) in the Windows registry. Each static Get/Set helper builds a
 * short-lived OSRegistry instance, whose constructor opens one subkey into regKey through
 * OpenRegKey. The helper then calls the ReadRegValue or WriteRegValue overloads, which catch
 * exceptions and report success as a bool. Most getters put a D_ default or a derived path into
 * the out value and log when the value is missing, so a false result still comes with something
 * usable. Every key is opened through OpenBaseKey with the static remoteMachineName, so
 * SetRemoteMachineName redirects all later opens to another machine.
 */
using System;
using System.Collections;
using System.IO;
using Microsoft.Win32;

using System.Windows.Forms;
using System.Drawing;

namespace LORROLIO.OpenStore.OSRegistry
{
    /// <summary>
    /// Logic for using Regstry
    /// </summary>
    public class OSRegistry
    {
        /// <summary>
        /// Selects the registry hive for OpenRegKey; the numeric values carry no meaning beyond the
        /// switch that maps each member to a RegistryHive.
        /// </summary>
        public enum RootKey
        {
            HKEY_LOCAL_MACHINE = 0,
            HKEY_CURRENT_USER = 1,
            HKEY_CLASSES_ROOT = 2,
            HKEY_USERS = 3,
            HKEY_CURRENT_CONFIG = 4
        }

        #region Public Constants
        /// <summary>
        /// Subkey paths under HKEY_LOCAL_MACHINE; the static helpers pass these to the constructor
        /// instead of building the strings inline.
        /// </summary>
        public const string LORROLIO_BASE				= "Software\\LORROLIO";
        public const string LORROLIO_OPENSTORE			= "Software\\LORROLIO\\OpenStore";
        public const string LORROLIO_OPENSTORE_DEF		= "Software\\LORROLIO\\OpenStore\\Defines";
        public const string LORROLIO_APPSTATUS			= "Software\\LORROLIO\\AppStatus";
        public const string APPSTATUS_OPENSTORE		= "Software\\LORROLIO\\AppStatus\\OpenStore";
        public const string APPSTATUS_APPSWITCHER	= "Software\\LORROLIO\\AppStatus\\AppSwitcher";

        /// <summary>
        /// Registry value names read and written under the LORROLIO_OPENSTORE key, each paired with
        /// a D_ default below.
        /// </summary>
        public const string _AUTOSYSINFO			= "AutoSysInfo";
        public const string _CHECKCASHDRAWER		= "CheckCashDrawer";
        public const string _CHECKCASHDRAWERFEEDBACKMODE	    = "CheckCashDrawerFeedbackMode";
        
        public const string _CONFIGFILES			= "ConfigFiles";
        public const string _CONFIGSRCFILES			= "ConfigSrcFiles";      
        public const string _NUMBER					= "Number";
        public const string _PIT					= "PIT";		
        public const string _REENTRYMODE			= "ReEntryMode";
        public const string _SCREENSIZEX			= "ScreenSizeX";
        public const string _TESTMODE				= "TestMode";
        public const string _TRAININGMODE			= "TrainingMode";

        /// <summary>
        /// Fallback values that getters place in their out parameter when the registry read fails;
        /// path fragments here start with a backslash so they can be appended to another path.
        /// </summary>
        public const string D_APP_PATH				= "\\Openstore";          
        public const string D_AUTOSYSINFO			= "1";
        public const int D_CHECKCASHDRAWER			= 0;
        public const int D_CHECKCASHDRAWERFEEDBACKMODE  = 0;   
        public const string D_CONFIG				= "\\Config";
        /// <summary>
        /// Used by GetConfigFiles only when the stored ConfigFiles value exists but is an empty
        /// string, not when it is missing.
        /// </summary>
        public const string D_CONFIGFILES			= "C:\\OpenStore\\Config";
        public const string D_CONFIGSRCFILES		= "C:\\OpenStore\\Config";      
        public const int D_NUMBER					= 1;
        public const int D_PIT						= 1;		
        public const int D_REENTRYMODE				= 0;		
        public const int D_SCREENSIZEX				= 0;
        public const int D_TESTMODE					= 0;
        public const int D_TRAININGMODE				= 0;
        
        public const int OPENSTORE_FULLSCREEN		= 0;
       
        #endregion Public Constants

        #region private variables
        /// <summary>
        /// The single key this instance works on; it stays null when OpenSubKey finds no such
        /// subkey, and every read or write then fails inside its try block and returns false.
        /// </summary>
        RegistryKey regKey = null;

#endregion

        /// <summary>
        /// Constructor for the OSRegistry object
        /// </summary>
        public OSRegistry()
        {
            // Opens the hive root read-only, so writes through this instance fail until OpenRegKey
            // is called again with createKey true.
            OpenRegKey(RootKey.HKEY_LOCAL_MACHINE, "", false);
        }

        /// <summary>
        /// Destructor for the OSRegistry object
        /// </summary>
        ~OSRegistry()
        {
            // regKey is null when the open found nothing, so the finalizer only flushes and closes
            // a key that was actually opened.
            if(regKey != null)
            {
                regKey.Flush();
                regKey.Close();
            }
        }

        /// <summary>
        /// Same as OSRegistry.OpenRegKey() without createKey
        /// </summary>
        /// <param name="rootKey">One of HKEY_LOCAL_MACHINE, HKEY_CURRENT_USER, HKEY_CLASSES_ROOT, HKEY_USERS, HKEY_CURRENT_CONFIG </param>
        /// <param name="subPath">This should be your subtree</param>
        public OSRegistry(RootKey rootKey, string subPath)
        {
            // Opens read-only; WriteRegValue on such an instance returns false because the key was
            // not opened writable.
            OpenRegKey(rootKey ,subPath, false);
        }

        /// <summary>
        /// Same as OSRegistry.OpenRegKey
        /// </summary>
        /// <param name="rootKey">One of HKEY_LOCAL_MACHINE, HKEY_CURRENT_USER, HKEY_CLASSES_ROOT, HKEY_USERS, HKEY_CURRENT_CONFIG </param>
        /// <param name="subPath">This should be your subtree</param>
        /// <param name="createKey">set to true if key should be created if it does not exist</param>

        public OSRegistry(RootKey rootKey, string subPath, bool createKey)
        {
            // With createKey true the key is created if missing and opened writable, which is why
            // every setter below uses this overload.
            OpenRegKey(rootKey ,subPath, createKey);
        }


        static void Log(string logText)
        {
            // Only writes to the console with a fixed prefix; nothing is thrown or returned, so
            // callers still decide the result themselves.
            Console.WriteLine("Error in: " + logText);
        }

        /// <summary>
        /// Set the remote machine name where the registy is located
        /// </summary>
        public static void SetRemoteMachineName(string remoteMachine)
        {
            // Changes shared static state: every OSRegistry opened after this call, in any thread,
            // targets the named machine until it is set back to an empty string.
            remoteMachineName = remoteMachine;
        }

        /// <summary>
        /// Opens the hive of the named remote machine, or the local hive when no machine is named.
        /// </summary>
        public static RegistryKey OpenBaseKey(RegistryHive hive, string machineName)
        {
            // An empty or null name means the local machine; RegistryView.Default keeps the usual
            // view of the running process.
            if(string.IsNullOrEmpty(machineName))
                return RegistryKey.OpenBaseKey(hive, RegistryView.Default);
            return RegistryKey.OpenRemoteBaseKey(hive, machineName);
        }

        /// <summary>
        /// Opens the RegKey for read or write.
        /// </summary>
        /// <param name="rootKey">One of HKEY_LOCAL_MACHINE, HKEY_CURRENT_USER, HKEY_CLASSES_ROOT, HKEY_USERS, HKEY_CURRENT_CONFIG </param>
        /// <param name="subPath">This should be your subtree</param>
        /// <param name="createKey">set to true if key should be created if it does not exist</param>
        public void OpenRegKey(RootKey rootKey, string subPath, bool createKey)
        {
            // Starts at LocalMachine so any RootKey value the switch does not list also ends up on
            // HKEY_LOCAL_MACHINE.
            RegistryHive regHive = RegistryHive.LocalMachine;

            switch(rootKey)
            {
                case RootKey.HKEY_LOCAL_MACHINE:
                    regHive = RegistryHive.LocalMachine;
                    break;
                case RootKey.HKEY_CURRENT_USER:
                    regHive = RegistryHive.CurrentUser;
                    break;
                case RootKey.HKEY_CLASSES_ROOT:
                    regHive = RegistryHive.ClassesRoot;
                    break;
                case RootKey.HKEY_USERS:
                    regHive = RegistryHive.Users;
                    break;
                case RootKey.HKEY_CURRENT_CONFIG:
                    regHive = RegistryHive.CurrentConfig;
                    break;
            }


            // CreateSubKey both creates missing keys and opens them for writing; OpenSubKey
            // returns null for a missing key and opens read-only, so this flag decides whether
            // later writes can succeed at all.
            if(createKey)
            {
                // Replaces regKey; the hive key returned by OpenBaseKey is used only to reach the
                // subkey.
                regKey = OpenBaseKey(regHive, remoteMachineName).CreateSubKey(subPath);
            }
            else
            {
                // A missing subkey leaves regKey null here instead of throwing.
                regKey = OpenBaseKey(regHive, remoteMachineName).OpenSubKey(subPath);
            }
        }

        /// <summary>
        /// Read a string value from a key in the registry
        /// </summary>
        /// <returns>false on error</returns>
        public  bool ReadRegValue(string valueName, out string val)
        {
            // Stays an empty string only when an exception occurs, for example a null regKey or a
            // value stored as a DWORD, whose cast to string throws.
            val = "";
            try
            {
                // A missing value makes GetValue return null, so val ends up null rather than ""
                // and the method returns false; callers that concatenate or compare val then see
                // null.
                val = (string)regKey.GetValue(valueName);
            }
            catch(Exception)
            {
                return false;
            }

            // Returns true for any string that exists, including an empty one.
            return (val == null ? false : true);
        }

        /// <summary>
        /// Read an uint value from a key in the registry
        /// </summary>
        /// <returns>false on error</returns>
        public bool ReadRegValue(string valueName, out uint val)
        {
            // val is 0 on every failure path, so callers can rely on it being set.
            val = 0;
            object rawValue;
            try
            {
                rawValue = regKey.GetValue(valueName);
                // Convert.ToUInt32 accepts a stored DWORD or a numeric string such as "12"; a
                // negative number or non-numeric text throws and the method returns false.
                val = Convert.ToUInt32(rawValue);
            }
            catch(Exception)
            {
                return false;
            }

            // Convert.ToUInt32(null) gives 0 without throwing, so null is checked separately to
            // tell a missing value from a stored 0.
            return (rawValue == null ? false : true);
        }

        /// <summary>
        /// Write a registry value as string
        /// </summary>
        public  bool WriteRegValue(string valueName, string val)
        {
            try
            {
                // Without a value kind, SetValue stores a string as REG_SZ; a key opened read-only
                // makes this throw and the method return false.
                regKey.SetValue(valueName, val);
            }
            catch(Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Write a registry value as uint
        /// </summary>
        public bool WriteRegValue(string valueName, uint val)
        {
            try
            {
                // The cast makes SetValue store a DWORD; in the default unchecked context it keeps
                // the bits, so 4294967295 is stored as -1.
                regKey.SetValue(valueName, (int) val);
            }
            catch(Exception)
            {
                return false;
            }

            return true;
        }

        #region OpenStore specific functions

        #region GET / SET AutoSysInfo
        /// <param name="val">set to auto register to sysinfo 1=true</param>
        static public bool GetAutoSysInfo(out string val)
        {
            // Starts empty, so callers see "" when AutoSysInfo is missing.
            val = "";
            
            // Read-only open of the LORROLIO_OPENSTORE key; if the key does not exist every read
            // below returns false.
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE);
            string myVal;
            // Passes through a temporary so val is only set when the read succeeds.
            if(true == reg.ReadRegValue(_AUTOSYSINFO, out myVal) )
            {
                val = myVal;
                return true;
            }

            // Assigns the default to the local myVal only, so the caller's val remains "" on this
            // path.
            myVal = D_AUTOSYSINFO;
            Log("GetAutoSysInfo");
            return false;
        }

        static public bool SetAutoSysInfo(string val)
        {
            // Opens with createKey true so the key is created on first write.
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE, true);
            if(reg.WriteRegValue(_AUTOSYSINFO, val))
            {
                return true;
            }
            Log("SetAutoSysInfo");
            return false;
        }
        #endregion

        #region Get / Set CheckCashDrawer
        /// <param name="val">0=never, 1=Always, 2=Timeout</param>
        static public bool GetCheckCashDrawer(out uint val)
        {
            // This getter and the other uint getters below all follow the same pattern: read from
            // LORROLIO_OPENSTORE, and on failure overwrite val with the D_ default, log, and
            // return false.
            val = 0;
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE);
            if(true == reg.ReadRegValue(_CHECKCASHDRAWER, out val))
            {
                return true;
            }
            // ReadRegValue already set val to 0 on failure; this replaces it with the declared
            // default.
            val = D_CHECKCASHDRAWER;
            Log("GetCheckCashDrawer");
            return false;
        }

        static public bool SetCheckCashDrawer(uint val)
        {
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE, true);
            if(reg.WriteRegValue(_CHECKCASHDRAWER, val))
            {
                return true;
            }
            Log("SetCheckCashDrawer");
            return false;
        }
        #endregion

        #region SetCheckCashDrawerClosedStatusPhase
        /// <summary>
        /// Writes ClosedStatusPhase into the service key named by the cash drawer's configured
        /// ProgID, but only when that service key already exists.
        /// </summary>
        static public bool SetCheckCashDrawerClosedStatusPhase(uint val) 
        {
            // Stays empty if the ProgID read throws; a missing ProgID value instead sets it to
            // null.
            string strProgID = "";

            string strOpenPath = "SOFTWARE\\LORROLIO\\POSDevices\\CashDrawer\\OPOS";
            OSRegistry regCashDrawerOpos = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, strOpenPath);
            if (regCashDrawerOpos != null)
            {
                // The result is not checked: if ProgID is missing strProgID becomes null and the
                // concatenation below yields the bare ...\CashDrawer\ path.
                regCashDrawerOpos.ReadRegValue("ProgID", out strProgID);
            }

        	// Any exception while opening or writing is swallowed and the method returns false.
        	try
        	{
                string path = "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer\\"+strProgID;
                // Read-only probe that only tests whether the service key exists; a missing key
                // leaves regKey null.
                OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, path , false);
                if(reg.regKey != null)
                {
                    // Reopens the same path writable, since the probe instance cannot write;
                    // because the probe succeeded, CreateSubKey here opens the existing key
                    // instead of creating one.
                    OSRegistry reg2 = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, path , true);
                    if(reg2.WriteRegValue("ClosedStatusPhase", val))
        	    	{
        	    		return(true);
        	    	}
                    Log("SetCheckCashDrawerClosedStatusPhase");
                }
        	}
            catch (Exception)
            {
            }
            return false;
        }
        #endregion


        #region GetCheckCashDrawerClosedStatusPhase
        /// <summary>
        /// Reads ClosedStatusPhase from the service key named by the cash drawer's ProgID, in the
        /// same two-step lookup as SetCheckCashDrawerClosedStatusPhase.
        /// </summary>
        static public bool GetCheckCashDrawerClosedStatusPhase(out uint val) 
        {
            val = 0;
            string strProgID = "";

            string strOpenPath = "SOFTWARE\\LORROLIO\\POSDevices\\CashDrawer\\OPOS";
            OSRegistry regCashDrawerOpos = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, strOpenPath);
            if (regCashDrawerOpos != null)
            {
                regCashDrawerOpos.ReadRegValue("ProgID", out strProgID);
            }
            
            // With a null ProgID the string concatenation treats null as empty, so the lookup
            // reads the parent CashDrawer key.
            string path = "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer\\" + strProgID;
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, path);

            if(true == reg.ReadRegValue("ClosedStatusPhase", out val))
            {
                return true;
            }
            // Falls back to 0 and logs under the FeedbackMode name.
            val = 0;
            Log("GetCheckCashDrawerFeedbackMode");
            return false;        	
        }
        #endregion

        #region Get / Set CheckCashDrawerFeedbackMode

        /// <summary>
        /// Same get-with-default pattern as GetCheckCashDrawer, for the CheckCashDrawerFeedbackMode
        /// value.
        /// </summary>
        static public bool GetCheckCashDrawerFeedbackMode(out uint val)
        { 
            val = 0;
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE);
            if(true == reg.ReadRegValue(_CHECKCASHDRAWERFEEDBACKMODE, out val))
            {
                return true;
            }
            val = D_CHECKCASHDRAWERFEEDBACKMODE;
            Log("GetCheckCashDrawerFeedbackMode");
            return false;
        }

        /// <summary>
        /// Same set pattern as SetCheckCashDrawer, writing the value as a DWORD.
        /// </summary>
        static public bool SetCheckCashDrawerFeedbackMode(uint val)
        { 
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE, true);
            if(reg.WriteRegValue(_CHECKCASHDRAWERFEEDBACKMODE, val))
            {
                return true;
            }
            Log("SetCheckCashDrawerFeedbackMode");
            return false;
        }
        #endregion

        #region Openstore App Path
        /// <summary>
        /// Reads the application folder from the Windows App Paths entry for the executable;
        /// GetConfigFiles builds its fallback on this.
        /// </summary>
        static public bool GetOpenStoreAppPath(out string val)
        { 
            val = "";
            // App Paths lives under HKEY_LOCAL_MACHINE, so this read ignores the per-user hive.
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\OpenStorePOS.exe");

            if(true == reg.ReadRegValue("Path", out val))
            {
                return true;
            }

            // Falls back to a relative "\Openstore", which GetConfigFiles turns into
            // "\Openstore\Config".
            val = D_APP_PATH;
            Log("GetOpenStoreAppPath");
            return false;
        }
        #endregion

        #region Openstore App Path
        /// <summary>
        /// Reads the Path value of the APPSTATUS_OPENSTORE key; GetLangOptFiles and SetLangOptFiles
        /// parse and rebuild this string, which holds an executable path followed by quoted .opt
        /// file paths.
        /// </summary>
        static public bool GetOpenStoreAppStatusPath(out string val)
        { 
            val = "";
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, APPSTATUS_OPENSTORE);
            if(true == reg.ReadRegValue("Path", out val))
            {
                return true;
            }
            // There is no default here: val keeps whatever ReadRegValue left, "" or null.
            Log("GetOpenStoreAppStatusPath");
            return false;
        }

        static public bool SetOpenStoreAppStatusPath(string val)
        { 
            // Opens the key writable and creates it if missing before writing the full command
            // string.
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, APPSTATUS_OPENSTORE, true);
            if(reg.WriteRegValue("Path", val))
            {
                return true;
            }
            Log("SetOpenStoreAppStatusPath");
            return false;
        }
        #endregion
        #region Get / Set ConfigFiles
        /// <summary>
        /// Resolves the configuration folder in three steps: the stored ConfigFiles value,
        /// D_CONFIGFILES when that value is stored empty, or the application path plus "\Config"
        /// when it is missing.
        /// </summary>
        static public bool GetConfigFiles(out string val)
        { 
            val = "";
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE);
            string sVal;
            if(true == reg.ReadRegValue(_CONFIGFILES, out sVal) )
            {
                val = sVal;
                // An existing but empty value still counts as success (true) and is replaced by
                // D_CONFIGFILES.
                if(val == "")
                    val = D_CONFIGFILES;
                return true;
            }
            string myVal;
		    // The return value is ignored because GetOpenStoreAppPath fills a default on failure;
		    // for example, an app path of "C:\POS" gives "C:\POS\Config".
		    GetOpenStoreAppPath(out myVal);
            // When the App Paths entry is also missing this yields "\Openstore\Config".
            val = myVal + D_CONFIG;
            Log("GetConfigFiles");
            // Returns false even though val now holds a usable derived path.
            return false;
        }

        static public bool SetConfigFiles(string val)
        { 
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE, true);
            if(reg.WriteRegValue(_CONFIGFILES, val))
            {
                return true;
            }
            Log("SetConfigFiles");
            return false;
        }
        #endregion Get / Set ConfigFiles

        #region Get / Set ConfigSrcFiles
        /// <summary>
        /// Same resolution as GetConfigFiles for ConfigSrcFiles, except that a missing value falls
        /// back to whatever GetConfigFiles resolves.
        /// </summary>
        static public bool GetConfigSrcFiles(out string val)
        { 
            val = "";
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE);
            string sVal;
            if(true == reg.ReadRegValue(_CONFIGSRCFILES, out sVal) )
            {
                val = sVal;
                if(val == "")
                    val = D_CONFIGSRCFILES;
                return true;
            }

            string temp;
            // Inherits the full fallback chain of GetConfigFiles, so val is never left empty here.
            GetConfigFiles(out temp);
            val = temp;
            Log("GetConfigSrcFiles");
            return false;
        }

        static public bool SetConfigSrcFiles(string val)
        { 
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE, true);
            if(reg.WriteRegValue(_CONFIGSRCFILES, val))
            {
                return true;
            }
            Log("SetConfigSrcFiles");
            return false;
        }
        #endregion Get / Set ConfigSrcFiles	

        #region Get / Set Number
        /// <summary>
        /// Reads the Number value; on failure val becomes D_NUMBER (1) rather than 0.
        /// </summary>
        static public bool GetNumber(out uint val)
        {
            val = 0;
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE);
            if(true == reg.ReadRegValue(_NUMBER, out val))
            {
                return true;
            }
            val = D_NUMBER; 
            Log("GetNumber");
            return false;
        }

        /// <summary>
        /// Writes Number as a DWORD, creating the key if needed.
        /// </summary>
        static public bool SetNumber(uint val)
        { 
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE, true);
            if(reg.WriteRegValue(_NUMBER, val))
            {
                return true;
            }
            Log("SetNumber");
            return false;
        }
        #endregion

        #region Get / Set PIT
        /// <summary>
        /// Same get-with-default pattern for PIT, with D_PIT (1) as fallback.
        /// </summary>
        static public bool GetPIT(out uint val)
        {
            val = 0;
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE);
            if(true == reg.ReadRegValue(_PIT, out val))
            {
                return true;
            }
            val = D_PIT;
            Log("GetPIT");
            return false;
        }

        /// <summary>
        /// Writes PIT as a DWORD.
        /// </summary>
        static public bool SetPIT(uint val)
        { 
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE, true);
            if(reg.WriteRegValue(_PIT, val))
            {
                return true;
            }
            Log("SetPIT");
            return false;
        }
        #endregion

        #region Get / Set ReEntryMode
        /// <summary>
        /// Same get-with-default pattern for ReEntryMode, with fallback 0.
        /// </summary>
        static public bool GetReEntryMode(out uint val)
        {	
            val = 0;
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE);
            if(true == reg.ReadRegValue(_REENTRYMODE, out val))
            {
                return true;
            }
            val = D_REENTRYMODE;
            Log("GetPIT");
            return false;
        }

        /// <summary>
        /// Writes ReEntryMode as a DWORD.
        /// </summary>
        static public bool SetReEntryMode(uint val)
        { 
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE, true);
            if(reg.WriteRegValue(_REENTRYMODE, val))
            {
                return true;
            }
            Log("SetReEntryMode");
            return false;
        }
        #endregion

        #region Get / Set ScreenSizeX
        /// <summary>
        /// A stored 0 and a missing value both give 0 here; GetCurrentScreenSize treats 0 as no
        /// override and measures the screen instead.
        /// </summary>
        static public bool GetScreenSizeX(out uint val)
        { 
            val = 0;
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE);
            if(true == reg.ReadRegValue(_SCREENSIZEX, out val))
            {
                return true;
            }

            // Unlike the other getters, the fallback is not logged.
            val  = D_SCREENSIZEX;

            return false;
        }

        /// <summary>
        /// A positive width is stored; 0 removes the stored override so GetCurrentScreenSize goes
        /// back to the real screen width.
        /// </summary>
        static public bool SetScreenSizeX(uint val)
        { 
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE, true);
            // Only nonzero widths are written, so a stored ScreenSizeX is never 0 through this
            // method.
            if(val > 0)
            {
                if(reg.WriteRegValue(_SCREENSIZEX, val))
                {
                    return true;
                }
                Log("SetScreenSizeX");
            }
            else
            {
                uint screenSize;
                // Checks first that the value exists, because DeleteValue on a missing name throws
                // and this branch has no try block.
                if(GetScreenSizeX(out screenSize) == true)
                {
                    // Goes through the writable regKey opened above; this branch returns false
                    // even after a successful delete.
                    reg.regKey.DeleteValue(_SCREENSIZEX);
                }
            }
            return false;
        }
        #endregion

        #region Get / Set TestMode
        static public bool GetTestMode(out uint val)
        {	
            val = 0;
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE);
            if(true == reg.ReadRegValue(_TESTMODE, out val))
            {
                return true;
            }
            val = D_TESTMODE;
            Log("GetTestMode");
            return false;
        }

        static public bool SetTestMode(uint val)
        { 
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE, true);
            if(reg.WriteRegValue(_TESTMODE, val))
            {
                return true;
            }
            Log("SetTestMode");
            return false;
        }
        #endregion

        #region Get / Set TrainingMode
        static public bool GetTrainingMode(out uint val)
        {
            val = 0;
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE);
            if(true == reg.ReadRegValue(_TRAININGMODE, out val))
            {
                return true;
            }
            val = D_TRAININGMODE;
            Log("GetTrainingMode");
            return false;
        }

        static public bool SetTrainingMode(uint val)
        { 
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE, true);
            if(reg.WriteRegValue(_TRAININGMODE, val))
            {
                return true;
            }
            Log("SetTrainingMode");
            return false;
        }
        #endregion

        #region Defines
        /// <summary>
        /// Defines are stored as value names with empty string data under LORROLIO_OPENSTORE_DEF;
        /// only the name matters to GetDefines and IsDefined.
        /// </summary>
        static public bool AddDefine(string define)
        {
            // Writable open that creates the Defines key on first use.
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE_DEF, true);

            // Writing an existing name again just overwrites its empty data, so adding a duplicate
            // still succeeds.
            if(!reg.WriteRegValue(define, ""))
            {
                Log("AddDefine");
                return false;
            }

            return true;
        }

        static public bool DeleteDefine(string define)
        {
            // Opened writable because deleting a value needs write access.
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE_DEF, true);

            try
            {
                // DeleteValue throws for a name that does not exist, so deleting an absent define
                // returns false.
                reg.regKey.DeleteValue(define);
            }
            catch(Exception)
            {
                return false;
            }

            return true;
        }

        static public string[] GetDefines()
        {
            // Read-only open; a missing Defines key leaves regKey null, which the next line turns
            // into an empty array.
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, LORROLIO_OPENSTORE_DEF);

            string[] values = (reg.regKey == null) ? new string[0] : reg.regKey.GetValueNames();
            return values;
        }

        /// <summary>
        /// Adds every name in the array and removes nothing, so existing defines that are not
        /// listed stay in place.
        /// </summary>
        static public bool SetDefines(string[] defines)
        {
            bool ret = true;

            // Keeps going after a failure so one bad name does not stop the rest; ret ends up
            // false if any add failed.
            for(int i = 0; i < defines.Length; i++)
            {
                if(!AddDefine(defines[i]))
                    ret = false;
            }

            if(!ret)
                Log("SetDefines");

            return ret;
        }
        #endregion

        #region Languages
		/// <summary>
		/// Extracts the four characters before each ".opt" in the app status path, such as language
		/// codes, in the order they appear.
		/// </summary>
		static public ArrayList GetLangOptFiles(out bool bReadOK)
		{
            // Set to true only when the status path could be read, so callers can tell "no files"
            // from "nothing read".
            bReadOK = false;
			ArrayList list = new ArrayList();
			string val;
			if(GetOpenStoreAppStatusPath(out val))
			{
				// Lowercasing makes the search find ".OPT" as well; the returned codes are
				// lowercased too.
				val = val.ToLower();

				int i = 0;
				// For `app.exe "c:\cfg\1033.opt" "c:\cfg\1043.opt"` this finds both matches and
				// collects "1033" then "1043".
				while(-1 != (i = val.IndexOf(".opt", i)))
				{
					list.Add(val.Substring(i - 4, 4));
					// Moves past the current match so IndexOf finds the next ".opt" instead of the
					// same one.
					i++;
				}
                bReadOK = true;
				return list;
			}
			Log("GetLangOptFiles");
			return list;
		}

		/// <summary>
		/// Rebuilds the app status path as the executable path followed by one quoted
		/// config\code.opt argument per entry in the list.
		/// </summary>
		static public  bool SetLangOptFiles(ArrayList list)
		{
			// An empty list gets "1033" added to it; this changes the caller's list object.
			if(list.Count < 1)
				list.Add("1033");

			string val, config;
			// Both the current status path and the config folder must be readable before anything
			// is written.
			if(GetOpenStoreAppStatusPath(out val) && GetConfigFiles(out config))
			{
				// Keeps everything up to and including ".exe", dropping the old .opt arguments.
				val = val.Substring(0, val.IndexOf(".exe") + 4);
				foreach(string s in list)
				{
					// For config "C:\Cfg" and codes "1033","1043" this appends ` "C:\Cfg\1033.opt"
					// "C:\Cfg\1043.opt"`.
					val += (" \"" + config + "\\" + s + ".opt\"");
				}
				// The result of the write is not checked; the method returns true once both reads
				// have succeeded.
				SetOpenStoreAppStatusPath(val);
				return true;
			}
			Log("SetLangOptFiles");
			return false;
		}
		#endregion

		#region GetCurrentScreenSize
		/// <summary>
		/// A stored ScreenSizeX override wins; otherwise the width of the primary screen in pixels
		/// is used.
		/// </summary>
		public static void GetCurrentScreenSize(out uint val)
		{  
			val = 0;

			// On failure GetScreenSizeX sets val to D_SCREENSIZEX (0), which leads into the
			// measurement below.
			GetScreenSizeX(out val);
			
			if(val == 0)
			{
				// Uses Bounds, the full screen, not the working area, despite the variable name.
				Rectangle workingRectangle = Screen.PrimaryScreen.Bounds;
				val = (uint)workingRectangle.Width;
			}
		} 
		#endregion

        #region GetFontSizeValue
        /// <summary>
        /// Maps the effective screen width to a font size through a fixed table; for example 1024
        /// gives 160.
        /// </summary>
        public static void GetFontSizeValue(out uint val)
        { 
            val = 0;
            
            uint screenSize;
            GetCurrentScreenSize(out screenSize);
            // Only exact widths match; any width not listed, such as 1366, falls to the default of
            // 100.
            switch(screenSize)
            {
                case 640:
                    val = 100;
                    break;
                case 800:
                    val = 130;
                    break;
                case 1024:
                    val = 160;
                    break;
                case 1152:
                    val = 180;
                    break;
                case 1280:
                    val = 180;
                    break;
                case 1600:
                    val = 250;
                    break;
                default:
                    val = 100;
                    break;
            }
        }

        #endregion

        #region GetControl ProgID
        /// <summary>
        /// Finds which device type has serverProgID as its Server ProgID and returns the OPOS
        /// ProgID configured for that same device type.
        /// </summary>
        public static bool GetControlProgID(string serverProgID, out string OCXProgID)
        {
            OCXProgID = "";

            // Device folder names under the POSDevices key; the search visits them in this order
            // and stops at the first match with a readable OPOS ProgID.
            string[] arDevices = {  "CashDrawer", "HardTotals", "JournalPrinter", 
                                    "KeyLock", "LineDisplay", "MICR", 
                                    "MSR", "PVI", "ReceiptPrinter", 
                                    "Scale", "Scanner", "SigCap", 
                                    "SlipPrinter"};

            for(int i=0;i<arDevices.Length;i++)
            {
                // The trailing backslash is accepted by the registry API as part of the subkey
                // path.
                string strDevicePath = "SOFTWARE\\LORROLIO\\POSDevices\\" + arDevices[i] + "\\Server\\";
                OSRegistry regDevice = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, strDevicePath);
                if (regDevice != null)
                {
                    string strProgID;
                    // Devices with no Server key or no ProgID simply fail this read and are
                    // skipped.
                    if (regDevice.ReadRegValue("ProgID", out strProgID) == true)
                    {
                        // Exact, case-sensitive comparison of ProgID strings.
                        if (serverProgID == strProgID)
                        {
                            // Read ocx path
                            OSRegistry regOpen = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, "SOFTWARE\\LORROLIO\\POSDevices\\" + arDevices[i] + "\\OPOS\\");
                            if (regOpen != null)
                            {
                                string strProgID2;
                                // If the matched device has no OPOS ProgID the loop goes on to the
                                // remaining devices rather than returning.
                                if (regOpen.ReadRegValue("ProgID", out strProgID2) == true)
                                {
                                    OCXProgID = strProgID2;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            // No match leaves OCXProgID as an empty string.
            return false;
        }
        #endregion

        #region GET / SET PrinterParams
        /// <summary>
        /// Loads every receipt printer setting from its device Config key; each missing value gets
        /// a built-in default and makes the result false, but all fields are still read and filled.
        /// </summary>
        public static bool GetPrinterParams(out DbPrinterParams paramValues)
        {
            bool result = true;
            paramValues = new DbPrinterParams();

            uint val;

            // Each read reuses val; on failure GetConfigValue leaves it 0, so the explicit default
            // must be assigned after the check.
            if(GetConfigValue("ReceiptPrinter", "AsyncMode", out val)==false)
            {
                result = false;
                val = 0;
            }
            paramValues.asynchMode = val;
                    
            if(GetConfigValue("ReceiptPrinter", "PrinterCharacterSet", out val)==false)
            {
                result = false;
                val = 999;
            }
            paramValues.printerCharacterSet = val;

            if(GetConfigValue("ReceiptPrinter", "FlagWhenIdle", out val)==false)
            {
                result = false;
                val = 0;
            }
            // Stored as a DWORD; any nonzero value means true.
            paramValues.flagWhenIdle = (val!=0);

            if(GetConfigValue("ReceiptPrinter", "MapMode", out val)==false)
            {
                result = false;
                val = 1;
            }
            paramValues.mapMode = val;

            if(GetConfigValue("ReceiptPrinter", "RotateSpecial", out val)==false)
            {
                result = false;
                val = 1;
            }
            paramValues.rotateSpecial = val;

            if(GetConfigValue("ReceiptPrinter", "LetterQuality", out val)==false)
            {
                result = false;
                val = 1;
            }
            // Defaults to 1, so a missing LetterQuality reads as true.
            paramValues.letterQuality = (val != 0);

            if(GetConfigValue("ReceiptPrinter", "LinesChars", out val)==false)
            {
                result = false;
                val = 42;
            }
            paramValues.linesChars = val;

            if(GetConfigValue("ReceiptPrinter", "LineHeight", out val)==false)
            {
                result = false;
                val = 0;
            }
            paramValues.lineHeight = val;

            if(GetConfigValue("ReceiptPrinter", "LineSpacing", out val)==false)
            {
                result = false;
                val = 0;
            }
            paramValues.lineSpacing = val;

            if(GetConfigValue("ReceiptPrinter", "Retries", out val)==false)
            {
                result = false;
                val = 3;
            }
            paramValues.retries = val;

            return result;
        }

        /// <summary>
        /// Writes all receipt printer fields as DWORDs, with booleans stored as 1 or 0 so
        /// GetPrinterParams reads them back the same way; individual write results are ignored.
        /// </summary>
        public static void SetPrinterParams(DbPrinterParams paramValues)
        {
            SetConfigValue("ReceiptPrinter", "AsyncMode",  (uint)paramValues.asynchMode);

            SetConfigValue("ReceiptPrinter", "PrinterCharacterSet",  (uint)paramValues.printerCharacterSet);

            uint val;
            val = (uint)(paramValues.flagWhenIdle?1:0);
            SetConfigValue("ReceiptPrinter", "FlagWhenIdle",  val);

            SetConfigValue("ReceiptPrinter", "MapMode",  (uint)paramValues.mapMode);

            SetConfigValue("ReceiptPrinter", "RotateSpecial",  (uint)paramValues.rotateSpecial);

            val = (uint)(paramValues.letterQuality?1:0);
            SetConfigValue("ReceiptPrinter", "LetterQuality",  val);

            SetConfigValue("ReceiptPrinter", "LinesChars",  (uint)paramValues.linesChars);

            SetConfigValue("ReceiptPrinter", "LineHeight",  (uint)paramValues.lineHeight);

            SetConfigValue("ReceiptPrinter", "LineSpacing",  (uint)paramValues.lineSpacing);

            SetConfigValue("ReceiptPrinter", "Retries",  (uint)paramValues.retries);
        }
        #endregion

        #region GET / SET PrinterManagerParams
        /// <summary>
        /// Reads the print manager settings from one key; the two intervals are DWORDs and the rest
        /// are strings, with the same default-and-false pattern as GetPrinterParams.
        /// </summary>
        public static bool GetPrinterManagerParams(out DbPrinterManagerParams paramValues)
        {
            bool result = true;
            paramValues = new DbPrinterManagerParams();
            
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, "SOFTWARE\\LORROLIO\\PrinterManager\\Settings");
            if(reg != null)
            {
                uint val;
                // A missing key leaves regKey null, so every read below fails and each field gets
                // its default.
                if(reg.ReadRegValue("BeepErrorInterval",out val)==false)
                {
                    result = false;
                    val = 15;
                }
                paramValues.beepErrorInterval = val;

                if(reg.ReadRegValue("BeepNewPaperInterval",out val)==false)
                {
                    result = false;
                    val = 15;
                }
                paramValues.beepNewPaperInterval = val;

                
                string val2;
                // Slip line count and offsets are read as strings, not numbers; a value stored as
                // a DWORD fails the string cast and falls back to the default text.
                if(reg.ReadRegValue("Filter",out val2)==false)
                {
                    result = false;
                    val2 = "tr*";
                }
                paramValues.filter = val2;

                if(reg.ReadRegValue("Folder",out val2)==false)
                {
                    result = false;
                    val2 = "C:\\WinPrint\\OPOS";
                }
                paramValues.folder = val2;

                if(reg.ReadRegValue("IntegrateFilter",out val2)==false)
                {
                    result = false;
                    val2 = "in*";
                }
                paramValues.integrateFilter = val2;

                if(reg.ReadRegValue("SlipMaxLines", out val2)==false)
                {
                    result = false;
                    val2 = "36";
                }
                paramValues.slipMaxLines = val2;

                if(reg.ReadRegValue("SlipXOffset",out val2)==false)
                {
                    result = false;
                    val2 = "0";
                }
                paramValues.slipXOffset = val2;

                if(reg.ReadRegValue("SlipYOffset",out val2)==false)
                {
                    result = false;
                    val2 = "0";
                }
                paramValues.slipYOffset = val2;
            }
            else
                result = false;


            return result;
        }

        /// <summary>
        /// Writes all print manager settings, creating the key if needed; the write results are not
        /// checked.
        /// </summary>
        public static void SetPrinterManagerParams(DbPrinterManagerParams paramValues)
        {
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, "SOFTWARE\\LORROLIO\\PrinterManager\\Settings", true);
            if(reg != null)
            {
                reg.WriteRegValue("BeepErrorInterval", (uint)paramValues.beepErrorInterval);
                reg.WriteRegValue("BeepNewPaperInterval", (uint)paramValues.beepNewPaperInterval);

                reg.WriteRegValue("Filter", paramValues.filter);
                reg.WriteRegValue("Folder", paramValues.folder);
                reg.WriteRegValue("IntegrateFilter", paramValues.integrateFilter);

                reg.WriteRegValue("SlipMaxLines", paramValues.slipMaxLines);
                reg.WriteRegValue("SlipXOffset", paramValues.slipXOffset);
                reg.WriteRegValue("SlipYOffset", paramValues.slipYOffset);
            }
        }
        #endregion

        /// <summary>
        /// Tests for a define by exact, case-sensitive name among the value names of the Defines
        /// key.
        /// </summary>
        public static bool IsDefined(string defineName)
        {
            string[] values;
            try
            {
                // CreateSubKey is used for a read, so it creates the Defines key when missing and
                // needs write access; a failure there is swallowed and yields false.
                RegistryKey tempKey = OpenBaseKey(RegistryHive.LocalMachine, remoteMachineName).CreateSubKey(LORROLIO_OPENSTORE_DEF);
                values = tempKey.GetValueNames();
                foreach(string value in values)
                {
                    if(value == defineName)
                        return true;
                }
            }
            catch(Exception)
            {
            }
            
            return false;
        }	
        
        #region GetCurrentCountry
        /// <summary>
        /// Reads the user's iCountry setting, stored as text, from the current user's International
        /// control panel key and converts it to a number.
        /// </summary>
        public static bool GetCurrentCountry(out long lVal)
        {
            lVal = 0;
            string val;
            OSRegistry reg = new OSRegistry(RootKey.HKEY_CURRENT_USER, "Control Panel\\International");

            if(reg.ReadRegValue("iCountry", out val) == true)
            {
                // Non-numeric text makes Convert.ToInt32 throw out of this method, because the
                // conversion is outside any try block.
                lVal = Convert.ToInt32(val);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Prefers the first language code from the configured .opt files; otherwise picks an ID
        /// from the current region and returns false.
        /// </summary>
        public static bool GetPreferableLanguageID(out long lID)
        {
            bool tmpBool = false;
            ArrayList list = GetLangOptFiles(out tmpBool);

            if(list.Count > 0)
            {
                // The codes come from filename text, so a code that is not numeric makes this
                // conversion throw.
                lID = Convert.ToInt32(list[0]);
                return true;
            }
            
            
            // The default for any region that the switch does not list.
            lID = 1033; 
            string regionCode = System.Globalization.RegionInfo.CurrentRegion.TwoLetterISORegionName;
            switch(regionCode)
            {
                case "NL":
                    lID = 1043;
                    break;
                case "BE":
                    lID = 1043;
                    break;
                case "US":
                    lID = 1033;
                    break;
                case "GB":
                    lID = 1033;
                    break;
                case "FR":
                    lID = 1036;
                    break;
                case "DE":
                    lID = 1031;
                    break;
                case "ES":
                    lID = 3082;
                    break;
                case "SE":
                    lID = 1053;
                    break;
                case "PT":
                    lID = 2070;
                    break;
                case "BR":
                    lID = 2070;
                    break;	
            }
			return false;
        }
        #endregion

        /// <summary>
        /// Reads one DWORD from the Config subkey of a device under POSDevices; val stays 0 when
        /// the read fails.
        /// </summary>
        private static bool GetConfigValue(string deviceName, string valueName, out uint val)
        {
            val = 0;
            string path = "SOFTWARE\\LORROLIO\\POSDevices\\" + deviceName + "\\Config\\";
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, path);

            if(reg != null)
            {
                if(reg.ReadRegValue(valueName, out val))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes one DWORD to a device's Config subkey, creating the subkey when missing.
        /// </summary>
        private static bool SetConfigValue(string deviceName, string valueName, uint val)
        { 
            string path = "SOFTWARE\\LORROLIO\\POSDevices\\" + deviceName + "\\Config\\";
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, path, true);
            if(reg != null)
            {
                if(reg.WriteRegValue(valueName, val))
                {
                    return true;
                }
            }
            return false;
        }

        #region GET / SET SlipParams
        /// <summary>
        /// Reads the slip insertion and removal timeouts, using 3000000 for any that are missing
        /// and returning false in that case.
        /// </summary>
        public static bool GetSlipParams(out DbSlipParams paramValues)
        {
            bool result = true;
            paramValues = new DbSlipParams();

            uint val;

            if(GetConfigValue("SlipPrinter", "InsertionTimeout", out val)==false)
            {
                result = false;
                val = 3000000;
            }
            paramValues.insertionTimeout = val;

            if(GetConfigValue("SlipPrinter", "RemovalTimeout", out val)==false)
            {
                result = false;
                val = 3000000;
            }
            paramValues.removalTimeout = val;

            return result;
        }

        /// <summary>
        /// Writes both slip timeouts as DWORDs; results are ignored.
        /// </summary>
        public static void SetSlipParams(DbSlipParams paramValues)
        {
            SetConfigValue("SlipPrinter", "InsertionTimeout", (uint)paramValues.insertionTimeout);

            SetConfigValue("SlipPrinter", "RemovalTimeout", (uint)paramValues.removalTimeout);
        }
        #endregion


        #region GetAlternateChars
        /// <summary>
        /// The station name is prefixed to "Printer", so "Receipt" reads from ReceiptPrinter\Config
        /// and "Slip" from SlipPrinter\Config.
        /// </summary>
        public static bool GetAlternateChars(string stationName, out string val)
        {
            val = "";
            string path = "SOFTWARE\\LORROLIO\\POSDevices\\" + stationName + "Printer\\Config\\";
            OSRegistry reg = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, path);
            if(reg.ReadRegValue("AltChars", out val) == true)
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Turns seconds since 1970-01-01 into a DateTime by adding 10,000,000 ticks per second;
        /// 86400 gives 1970-01-02 00:00. The result has an unspecified Kind and holds UTC.
        /// </summary>
        public static DateTime ConvertFromTime_T(long time_t)
        {
            DateTime systemDate = new DateTime(1970,1,1,0,0,0,0);
            long ucTicks = systemDate.Ticks + (time_t*10000000);
            return new DateTime(ucTicks);
        }

        /// <summary>
        /// The inverse of ConvertFromTime_T; integer division drops any fraction of a second, so
        /// 1.9 s after the epoch gives 1.
        /// </summary>
        public static long ConvertToTime_T(DateTime DotNetDate)
        {
            DateTime systemDate = new DateTime(1970,1,1,0,0,0,0);
            long diffTicks = DotNetDate.Ticks - systemDate.Ticks;
            diffTicks = diffTicks/10000000;
            return diffTicks;
        }

        /// <summary>
        /// Returns the restart flag and the restart time in local time; true only when both Restart
        /// and RestartAt could be read.
        /// </summary>
        public static bool GetRestartInfo(out bool restart, out DateTime restartTime)
        {
            restart = false;
            restartTime = new DateTime();

            string keyPath = "SOFTWARE\\LORROLIO\\OpenStore";
            OSRegistry regOpenStore = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, keyPath);
            
            uint activateRestart;
            if(regOpenStore.ReadRegValue("Restart", out activateRestart) == true)
            {
                // Only exactly 1 counts as on; restart is set even if RestartAt then fails to
                // read.
                restart = (activateRestart == 1);

                string restartTimestring;
                if(regOpenStore.ReadRegValue("RestartAt", out restartTimestring) == true)
                {
                    // RestartAt is stored as decimal text; Convert.ToInt32 limits it to the int
                    // range and throws on non-numeric text.
                    long time_t = Convert.ToInt32(restartTimestring);
                    restartTime = ConvertFromTime_T(time_t);
                    // The value has an unspecified Kind, which ToLocalTime treats as UTC, matching
                    // how SetRestartInfo stores it.
                    restartTime = restartTime.ToLocalTime();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Stores the restart flag as a DWORD and the time as UTC seconds since 1970 in text, the
        /// format GetRestartInfo reads.
        /// </summary>
        public static bool SetRestartInfo(bool restart, DateTime restartTime)
        {
            // A DateTime with unspecified Kind is treated as local time by ToUniversalTime.
            restartTime = restartTime.ToUniversalTime();

            string keyPath = "SOFTWARE\\LORROLIO\\OpenStore";
            OSRegistry regOpenStore = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, keyPath, true);
            
            uint activateRestart = 0;
            if(restart == true)
                activateRestart = 1;

            // The time is written only after the flag was written successfully; both must succeed
            // for true.
            if(regOpenStore.WriteRegValue("Restart", activateRestart) == true)
            {
                long time_t = ConvertToTime_T(restartTime);
                if(regOpenStore.WriteRegValue("RestartAt", time_t.ToString()) == true)
                    return true;
            }

            return false;
        }

        #region GET / SET Database Information

        /// <summary>
        /// Finds the ODBC data source name configured for the data access component and reads
        /// connection details from that DSN's ODBC.INI key.
        /// </summary>
        public static bool GetDatabaseInfo(out string server, out string database, 
                                out string username, out string password, 
                                        out bool trustedConnection)
        {
            server = "";
            database = "";
            username = "";
            password = "";
            trustedConnection = false;

            // Read Datasource
            string keyPath1 = "SOFTWARE\\LORROLIO\\DataAccessMgr\\QueryMapInfo";
            OSRegistry regDataAccessMgr = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, keyPath1);
            string dataSource;
            // Without a DataSource value nothing else is read and all outputs keep their initial
            // values.
            if(regDataAccessMgr.ReadRegValue("DataSource", out dataSource) == true)
            {
                string keyPath2 = "SOFTWARE\\ODBC\\ODBC.INI\\" + dataSource;
                OSRegistry regODBC = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, keyPath2);
                
                // A missing value here sets the output to null instead of "", because ReadRegValue
                // assigns the raw null; these results are not checked.
                regODBC.ReadRegValue("Database", out database);
                regODBC.ReadRegValue("Server", out server);

                string bTrustedConnection;
                regODBC.ReadRegValue("Trusted_Connection", out bTrustedConnection);
                // Exact comparison, so "yes" or a missing value both leave trustedConnection
                // false.
                if(bTrustedConnection == "Yes")
                    trustedConnection = true;

                regODBC.ReadRegValue("UID", out username);
                regODBC.ReadRegValue("PWD", out password);

                // Both keys are closed here and not left to the finalizer: under Mono, a key closed
                // later on the finalizer thread also closes an open key of the same name.
                if(regODBC.regKey != null)
                    regODBC.regKey.Close();
                // The data-source key opened successfully on this path, so regKey is known to be
                // non-null here.
                regDataAccessMgr.regKey.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes connection details into the ODBC.INI key of the configured DSN, creating it if
        /// needed; the DSN name itself must already be set.
        /// </summary>
        public static bool SetDatabaseInfo(string server, string database,
                                    string username, string password, 
                                    bool trustedConnection)
        {
            // Read Datasource
            string keyPath1 = "SOFTWARE\\LORROLIO\\DataAccessMgr\\QueryMapInfo";
            OSRegistry regDataAccessMgr = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, keyPath1);
            string dataSource;
            if(regDataAccessMgr.ReadRegValue("DataSource", out dataSource) == true)
            {
                string keyPath2 = "SOFTWARE\\ODBC\\ODBC.INI\\" + dataSource;
                // Opened writable because the DSN name was only read from the other key.
                OSRegistry regODBC = new OSRegistry(RootKey.HKEY_LOCAL_MACHINE, keyPath2, true);
                
                regODBC.WriteRegValue("Database", database);
                regODBC.WriteRegValue("Server", server);

                // Written as the text "Yes" or "No", the form GetDatabaseInfo compares against.
                if(trustedConnection == true)
                    regODBC.WriteRegValue("Trusted_Connection", "Yes");
                else
                    regODBC.WriteRegValue("Trusted_Connection", "No");
               
                regODBC.WriteRegValue("UID", username);
                regODBC.WriteRegValue("PWD", password);
                // Closed explicitly like in GetDatabaseInfo rather than left to the finalizer.
                regODBC.regKey.Close();
                regDataAccessMgr.regKey.Close();
                // Returns true once the DSN name was found, whether or not each individual write
                // succeeded.
                return true;
            }
            return false;
        }
        #endregion
        #endregion

        /// <summary>
        /// Static and shared by all instances; read by OpenRegKey and IsDefined on every open.
        /// Empty means the local machine.
        /// </summary>
        public static string remoteMachineName = "";
    }
}
