/*
 * Declares a COM-visible cash drawer interface whose methods get and set properties by index,
 * manage the service and device, open the drawer and wait for it to close. Most methods return an
 * int result.
 */
using System;
using System.Runtime.InteropServices;

namespace ValneRel
{
    /// <summary>
    /// COM clients identify the interface by this fixed GUID, so changing it breaks existing
    /// bindings.
    /// </summary>
    [Guid("C5028F80-9D80-4764-8172-C995238A3D1F")]
    public interface CashDrawer_Interface
    {
        /// <summary>
        /// Late-bound callers invoke members by these dispatch IDs, so renumbering breaks them.
        /// </summary>
        [DispId(0)]
        int COFreezeEvents(bool Freeze);
        [DispId(1)]
        int GetPropertyNumber(int PropIndex);
        [DispId(2)]
        void SetPropertyNumber(int PropIndex, int Number);
        [DispId(3)]
        string GetPropertyString(int PropIndex);
        [DispId(4)]
        void SetPropertyString(int PropIndex, string PropValue);
        [DispId(5)]
        int OpenService(string DeviceClass, string DeviceName, ref object CO);
        [DispId(6)]
        int CheckHealth(int Level);
        [DispId(7)]
        int ClaimDevice(int Timeout);
        [DispId(8)]
        int CloseService();
        [DispId(9)]
        int DirectIO(int Command, int Data, string IOData);
        [DispId(10)]
        int ReleaseDevice();
        [DispId(11)]
        int OpenDrawer();
        [DispId(12)]
        int WaitForDrawerClose(int BeepTimeout, int BeepFrequency, int BeepDuration, int BeepDelay);
        /// <summary>
        /// Sits at 99, apart from the sequential 0–12 range.
        /// </summary>
        [DispId(99)]
        int GetOpenResult();
    }
}
