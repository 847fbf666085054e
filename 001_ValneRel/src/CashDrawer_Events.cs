using System;
using System.Runtime.InteropServices;

namespace ValneRel
{
    /// <summary>
    /// The event interface that CashDrawer names in [ComSourceInterfaces]. The service object raises no events, so
    /// it has no members.
    /// </summary>
    [Guid("E55773E8-B38B-49E9-96FE-7A165BF7A21D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CashDrawer_Events
    {
    }
}
