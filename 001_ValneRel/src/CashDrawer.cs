/*
 * Implements a COM-visible cash drawer service object that answers with OPOS-style result codes
 * and opens the drawer by calling the native Kick function with serial port settings. The
 * constructor runs Init, which takes port, baud, parity and stop-bit codes from a receipt
 * printer's registry entry, else a slip printer's, else fixed defaults, and converts them to the
 * values passed to Kick. A caller opens the service, claims it, then calls OpenDrawer. OpenDrawer
 * and WaitForDrawerClose check the state set by OpenService and CloseService and the claim flag.
 * Most calls store their outcome in lResultCode, which GetPropertyNumber reads back, and the
 * drawer-opened status comes from the time since the last OpenDrawer call.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;


namespace ValneRel
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(CashDrawer_Events))]
    [Guid("48B0D4BA-3952-4af3-9300-FADD397CAF66")]
    [ProgId("ValneRel.CashDrawer")]
    public class CashDrawer : CashDrawer_Interface
    {
        // Members
        private OPOS_RESULTCODE lResultCode;
        private OPOS_STATE lState;
        private bool bClaiming;
        private bool bClaimed;
        private bool bDeviceEnabled;
        private bool bFreezeEvents;
        private bool bOpened;
        private int nBaudRate;
        private int nParity;
        private int nStopBits;
        private string sPort;
        /// <summary>
        /// Environment.TickCount of the last OpenDrawer call, or 0 before any call. It limits Kick
        /// calls and times the drawer-opened flag.
        /// </summary>
        private int nTickDrawerOpened;
        /// <summary>
        /// Declaration order gives the integer codes that are passed to Kick: NOPARITY 0, ODDPARITY
        /// 1, EVENPARITY 2, MARKPARITY 3, SPACEPARITY 4.
        /// </summary>
        private enum IO_PARITY { NOPARITY, ODDPARITY, EVENPARITY, MARKPARITY, SPACEPARITY };
        private enum IO_STOPBITS { ONESTOPBIT, ONE5STOPBITS, TWOSTOPBITS };



        public CashDrawer()
        {
            Init();
        }


        #region IDeviceService14 member

        /// <summary>
        /// Resets the flags and loads the serial settings. The switches at the end depend on the
        /// raw registry codes already being in nBaudRate, nParity and nStopBits.
        /// </summary>
        public void Init()
        {
            nTickDrawerOpened = 0;
            lState = OPOS_STATE.OPOS_S_CLOSED;
            lResultCode = OPOS_RESULTCODE.OPOS_E_CLOSED;
            bClaiming = false;
            bClaimed = false;
            bDeviceEnabled = true;
            bFreezeEvents = false;
            bOpened = false;

            RegistryKey RegKey;
            bool bRegistry_is_Read = false;
            string strProgId, strBaudrate, strParity, strStopbits;


            // Read the information from the registry - first of all
            // from the registry - from the settings of the receipt printer
            try
            {
                // If a key or value is missing, OpenSubKey or GetValue gives null and the ToString
                // call throws. The empty catch then leaves bRegistry_is_Read false. Fields
                // assigned before that point keep their values until a later branch overwrites
                // them.
                RegKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\LORROLIO\\POSDevices\\ReceiptPrinter\\OPOS");
                 strProgId = RegKey.GetValue("ProgID").ToString();
                RegKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter\\" + strProgId);
                string strLogicalName = RegKey.GetValue("").ToString();
                sPort = RegKey.GetValue("Port").ToString();
                // An empty registry value falls back to the same codes that the last-resort
                // defaults use.
                if (sPort.Length == 0) sPort = "COM1";
                strBaudrate = RegKey.GetValue("Baudrate").ToString();
                if (strBaudrate.Length == 0) strBaudrate = "7";
                nBaudRate = Convert.ToInt32(strBaudrate);
                strParity = RegKey.GetValue("Parity").ToString();
                if (strParity.Length == 0) strParity = "0";
                nParity = Convert.ToInt32(strParity);
                strStopbits = RegKey.GetValue("Stop").ToString();
                if (strStopbits.Length == 0) strStopbits = "1";
                nStopBits = Convert.ToInt32(strStopbits); 
                bRegistry_is_Read = true;
            }
            catch
            {
            }


            bool bSlipPrinter = false;
            if (!bRegistry_is_Read)
            {
                try
                {
                    // Tried only when the receipt printer lookup failed, and it reads the same
                    // value names from the slip printer's entry.
                    RegKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\LORROLIO\\POSDevices\\SlipPrinter\\OPOS");
                    string strSPProgId = RegKey.GetValue("ProgID").ToString();
                    RegKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter\\" + strSPProgId);
                    string strSPLogicalName = RegKey.GetValue("").ToString();
                    sPort = RegKey.GetValue("Port").ToString();
                    if (sPort.Length == 0) sPort = "COM1";
                    string strSPBaudrate = RegKey.GetValue("Baudrate").ToString();
                    if (strSPBaudrate.Length == 0) strSPBaudrate = "7";
                    nBaudRate = Convert.ToInt32(strSPBaudrate);
                    string strSPParity = RegKey.GetValue("Parity").ToString();
                    if (strSPParity.Length == 0) strSPParity = "0";
                    nParity = Convert.ToInt32(strSPParity);
                    string strSPStopbits = RegKey.GetValue("Stop").ToString();
                    if (strSPStopbits.Length == 0) strSPStopbits = "1";
                    nStopBits = Convert.ToInt32(strSPStopbits);
                    bSlipPrinter = true;
                }
                catch
                {
                }
            }

            // Both lookups failed, so the raw codes are set directly. Code 7 becomes 19200 baud
            // below.
            if (!bRegistry_is_Read && !bSlipPrinter)
            {
                sPort = "COM1";
                nBaudRate = 7;
                nParity = 0;
                nStopBits = 1;
            }


            // Converts a baud code into a rate. For example, 6 becomes 9600 and 8 becomes 38400. A
            // value outside 4 to 8 is passed on unchanged as the rate.
            switch (nBaudRate) { case 4: nBaudRate = 2400;
                break;
            case 5: nBaudRate = 4800;
                break;
            case 6: nBaudRate = 9600;
                break;
            case 7: nBaudRate = 19200;
                break;
            case 8: nBaudRate = 38400;
                break;
            }


            // Registry code 0 becomes 0, code 1 becomes 2 (the EVENPARITY position) and code 2
            // becomes 1 (the ODDPARITY position). Other codes pass through unchanged.
            switch (nParity) { case 0: nParity = (int)IO_PARITY.NOPARITY; break;
                case 1: nParity = (int)IO_PARITY.EVENPARITY;
                break;
            case 2: nParity = (int)IO_PARITY.ODDPARITY;
                break; }

            // Stop-bit codes shift down by one: 1 becomes 0, 2 becomes 1 and 3 becomes 2. Other
            // values are left as read.
            switch (nStopBits) { case 1: nStopBits = (int)IO_STOPBITS.ONESTOPBIT;
                break;
            case 2: nStopBits = (int)IO_STOPBITS.ONE5STOPBITS;
                break;
            case 3: nStopBits = (int)IO_STOPBITS.TWOSTOPBITS; break;
            }
        }



        /// <summary>
        /// Only DeviceClass is checked; DeviceName and CO are ignored. On success the state leaves
        /// CLOSED, which OpenDrawer, WaitForDrawerClose and SetPropertyNumber require.
        /// </summary>
        public int OpenService(string DeviceClass, string DeviceName, ref object CO)
        {
            if (DeviceClass != "CashDrawer")
            {
                lResultCode = OPOS_RESULTCODE.OPOS_E_NOEXIST;
                return (int)lResultCode;
            }


            lResultCode = OPOS_RESULTCODE.OPOS_SUCCESS;
            lState = OPOS_STATE.OPOS_S_IDLE;
            return (int)lResultCode;
        }


        /// <summary>
        /// Returns 0, equal to OPOS_SUCCESS, for every level without touching the device.
        /// </summary>
        public int CheckHealth(int Level)
        {
            return 0;
        }

        /// <summary>
        /// Timeout is not used. bClaiming is set and cleared within this one call, so the claim
        /// succeeds each time this branch runs.
        /// </summary>
        public int ClaimDevice(int Timeout)
        {
            if (bClaiming)
            {
                lResultCode = OPOS_RESULTCODE.OPOS_E_ILLEGAL;
            }
            else
            {
                bClaiming = true;
                bClaimed = true;
                lResultCode = OPOS_RESULTCODE.OPOS_SUCCESS;
                bClaiming = false;
            }
            return (int)lResultCode;
        }



        /// <summary>
        /// Sets the state back to CLOSED, which makes later OpenDrawer calls fail with
        /// OPOS_E_CLOSED. The claimed and enabled flags are left as they are.
        /// </summary>
        public int CloseService()
        {
            lResultCode = OPOS_RESULTCODE.OPOS_SUCCESS;
            lState = OPOS_STATE.OPOS_S_CLOSED;
            return (int)lResultCode;
        }



        /// <summary>
        /// Returns 0 without changing bFreezeEvents, so the FreezeEvents property keeps reading 0.
        /// </summary>
        public int COFreezeEvents(bool Freeze)
        {
            return 0;
        }

        public int DirectIO(int Command, int Data, string IOData)
        {
            lResultCode = OPOS_RESULTCODE.OPOS_E_ILLEGAL;
            return (int)lResultCode;
        }


        /// <summary>
        /// Clearing bClaimed makes OpenDrawer return OPOS_E_NOTCLAIMED until ClaimDevice is called
        /// again.
        /// </summary>
        public int ReleaseDevice()
        {
            lResultCode = OPOS_RESULTCODE.OPOS_SUCCESS;
            bClaimed = false;
            bDeviceEnabled = false;
            return (int)lResultCode;
        }

        #endregion


        #region ICashDrawer12 member

        /// <summary>
        /// Native routine that receives the COM device name and the converted serial settings. Its
        /// result, if any, is not checked.
        /// </summary>
        [DllImport("Kick.dll", EntryPoint = "Kick")]
        static extern void Kick(string lpszCommDevice, int nBaudRate,
        int nParity, int nByteSize, int nStopBits);

        /// <summary>
        /// Requires an opened service and a claim. It sets bOpened even when Kick is skipped
        /// because the last call was less than a second ago.
        /// </summary>
        public int OpenDrawer()
        {
            if (lState == OPOS_STATE.OPOS_S_CLOSED)
            {
                lResultCode = OPOS_RESULTCODE.OPOS_E_CLOSED;
                return (int)lResultCode;
            }
            else if (!bClaimed)
            {
                lResultCode = OPOS_RESULTCODE.OPOS_E_NOTCLAIMED;
                return (int)lResultCode;
            }

            bOpened = true;

            lResultCode = OPOS_RESULTCODE.OPOS_SUCCESS;


            // A negative delay covers TickCount wrapping past Int32.MaxValue. Example: last open
            // at 5000 and a new call at 5600 gives 600, so no Kick is sent, but the stored tick
            // still moves to 5600.
            int nDelay =  System.Environment.TickCount - nTickDrawerOpened;
            if (nDelay > 1000 || nDelay < 0) Kick(this.sPort, this.nBaudRate, this.nParity, 8, this.nStopBits);

            // Updated on every successful call, so calls made less than a second apart keep
            // suppressing Kick.
            nTickDrawerOpened = System.Environment.TickCount;
            return (int)lResultCode;
        }

        /// <summary>
        /// Only checks state and claim and returns at once. The beep arguments are not used and
        /// nothing waits on the drawer.
        /// </summary>
        public int WaitForDrawerClose(int BeepTimeout, int BeepFrequency, int BeepDuration, int BeepDelay)
        {
            if (lState == OPOS_STATE.OPOS_S_CLOSED)
            {
                lResultCode = OPOS_RESULTCODE.OPOS_E_CLOSED;
            }
            else if (!bClaimed)
            {
                lResultCode = OPOS_RESULTCODE.OPOS_E_NOTCLAIMED;
            }
            else
            {
                lResultCode = OPOS_RESULTCODE.OPOS_SUCCESS;
            }

            return (int)lResultCode;
        }

        #endregion

        #region IOPOSCommon_CCO.IOPOSCommon member

        /// <summary>
        /// Returns 0 for any property index not handled below, and also for the listed indexes that
        /// have no branch body.
        /// </summary>
        public int GetPropertyNumber(int PropIndex)
        {

            int nResult = 0;

            switch ((OPOS_PROPERTY)PropIndex)
            {
                case OPOS_PROPERTY.conPIDX_Claimed:
                    if (bClaimed) nResult = 1;
                    break;
                case OPOS_PROPERTY.conPIDX_DeviceEnabled:
                    nResult = bDeviceEnabled ? 1 : 0;
                    break;
                case OPOS_PROPERTY.conPIDX_FreezeEvents:
                    nResult = bFreezeEvents ? 1 : 0;
                    break;
                case OPOS_PROPERTY.conPIDX_ResultCode:
                    nResult = (int)lResultCode;
                    break;
                case OPOS_PROPERTY.conPIDX_ServiceObjectVersion:
                    int iMajor = 1;
                    int iMinor = 5;
                    int iBuild = 0;
                    // With major 1, minor 5 and build 0 this gives 1*1000000 + 5*1000 + 0 - 0 =
                    // 1005000.
                    nResult = iMajor * 1000000 + iMinor * 1000 + iBuild - (iBuild / 1000) * 1000;
                    break;
                case OPOS_PROPERTY.conPIDX_State:
                    nResult = (int)lState;
                    break;

                case OPOS_PROPERTY.conPIDX_CashDrawerOpened:

                 // No sensor is read. The drawer counts as open for 3000 ms after the last
                 // successful OpenDrawer, and once the flag is cleared it stays false until
                 // OpenDrawer sets it again.
                 int nDelay = System.Environment.TickCount - nTickDrawerOpened;
                 if (nDelay > 3000 || nDelay < 0) bOpened = false;

                    nResult = bOpened ? 1 : 0;
                    break;

                case OPOS_PROPERTY.conPIDX_CapStatus:
                    nResult = 1;
                    break;

                case OPOS_PROPERTY.conPIDX_CapStatusMultiDrawerDetect:
                    nResult = 1;
                    break;
                case OPOS_PROPERTY.conPIDX_DataEventEnabled:
                    break;
                case OPOS_PROPERTY.conPIDX_OutputID:
                    break;
                case OPOS_PROPERTY.conPIDX_ResultCodeExtended:
                    break;

            }
            return nResult;
        }

        /// <summary>
        /// Any index that has no case keeps the "[Error]" text.
        /// </summary>
        public string GetPropertyString(int PropIndex)
        {
            string strResult = "[Error]";

            switch ((OPOS_STRING_PROPERTY)PropIndex)
            {
                case OPOS_STRING_PROPERTY.conPIDX_CheckHealthText:
                    strResult = "Simulated Healt Fine";
                    break;
                case OPOS_STRING_PROPERTY.conPIDX_DeviceDescription:
                    strResult = "LORROLIO CashDrawer Server";
                    break;
                case OPOS_STRING_PROPERTY.conPIDX_DeviceName:
                    strResult = "CashDrawer";
                    break;
                case OPOS_STRING_PROPERTY.conPIDX_ServiceObjectDescription:
                    strResult = "LORROLIO CashDrawer Server";
                    break;
            }

            return strResult;
        }

        public void SetPropertyNumber(int PropIndex, int Number)
        {

            // Starts from ILLEGAL, so a closed service or any index other than DeviceEnabled
            // leaves that result code for the caller to read.
            lResultCode = OPOS_RESULTCODE.OPOS_E_ILLEGAL;
            if (lState == OPOS_STATE.OPOS_S_CLOSED) return;
            switch ((OPOS_PROPERTY)PropIndex)
            {
                case OPOS_PROPERTY.conPIDX_DeviceEnabled:
                    // Any non-zero number enables the device, for example 5 sets it true.
                    bDeviceEnabled = Number != 0;
                    lResultCode = OPOS_RESULTCODE.OPOS_SUCCESS;
                    break;
            }


        }

        /// <summary>
        /// All string properties are read-only here, so every call records ILLEGAL.
        /// </summary>
        public void SetPropertyString(int PropIndex, string PropValue)
        {
            lResultCode = OPOS_RESULTCODE.OPOS_E_ILLEGAL;
        }

        #endregion

        #region OPOS values

        /// <summary>
        /// Indexes that GetPropertyNumber and SetPropertyNumber compare against. Common properties
        /// run from 1 to 9 and drawer-specific ones start at 1000 and 1500.
        /// </summary>
        private enum OPOS_PROPERTY
        {
            conPIDX_Number = 0,

            //Start of the CashDrawer service specific properties
            conPIDX_Cash = 1000,
            conPIDX_CashDrawerOpened = 1001,


            conPIDX_CapStatus = 1501,
            conPIDX_CapStatusMultiDrawerDetect = 1502,


            //UPOS Common Properties
            conPIDX_Claimed = 1,
            conPIDX_DataEventEnabled = 2,
            conPIDX_DeviceEnabled = 3,
            conPIDX_FreezeEvents = 4,
            conPIDX_OutputID = 5,
            conPIDX_ResultCode = 6,
            conPIDX_ResultCodeExtended = 7,
            conPIDX_ServiceObjectVersion = 8,
            conPIDX_State = 9
        };

        /// <summary>
        /// Error codes are offsets from a base, for example OPOS_E_ILLEGAL is 100 + 6 = 106 and
        /// OPOS_ORS_NOTSUPPORTED is 200 + 202 = 402.
        /// </summary>
        private enum OPOS_RESULTCODE
        {
            OPOSERR = 100,
            OPOSERREXT = 200,
            OPOS_SUCCESS = 0,
            OPOS_E_CLOSED = OPOSERR + 1,
            OPOS_E_CLAIMED = OPOSERR + 2,
            OPOS_E_NOTCLAIMED = OPOSERR + 3,
            OPOS_E_NOSERVICE = OPOSERR + 4,
            OPOS_E_DISABLED = OPOSERR + 5,
            OPOS_E_ILLEGAL = OPOSERR + 6,
            OPOS_E_NOHARDWARE = OPOSERR + 7,
            OPOS_E_OFFLINE = OPOSERR + 8,
            OPOS_E_NOEXIST = OPOSERR + 9,
            OPOS_E_EXISTS = OPOSERR + 10,
            OPOS_E_FAILURE = OPOSERR + 11,
            OPOS_E_TIMEOUT = OPOSERR + 12,
            OPOS_E_BUSY = OPOSERR + 13,
            OPOS_E_EXTENDED = OPOSERR + 14,
            OPOS_ORS_NOPORT = OPOSERREXT + 201,
            OPOS_ORS_NOTSUPPORTED = OPOSERREXT + 202
        };

        private enum OPOS_STATE
        {
            OPOS_S_CLOSED = 1,
            OPOS_S_IDLE = 2,
            OPOS_S_BUSY = 3,
            OPOS_S_ERROR = 4
        };

        /// <summary>
        /// Members after the first number upward, so CheckHealthText is 1000001 and
        /// ServiceObjectDescription is 1000004.
        /// </summary>
        private enum OPOS_STRING_PROPERTY { conPIDX_String = 1000000, conPIDX_CheckHealthText, conPIDX_DeviceDescription, conPIDX_DeviceName, conPIDX_ServiceObjectDescription };


        #endregion  // OPOS values

        #region IACARabbit

        /// <summary>
        /// Returns 402 on every call, whatever the service state.
        /// </summary>
        public int GetOpenResult()
        {
            return (int)OPOS_RESULTCODE.OPOS_ORS_NOTSUPPORTED;
        }

        #endregion

    }
}
