/*
 * Defines the outgoing interface the control calls to raise its one event, TransactionComplete at
 * DispId 1, and the no-argument delegate type that managed handlers must match. DispId 1 here is
 * counted apart from _DOLLTalker's DispIds.
 */
namespace DalnoLin
{
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("0CE3325D-DA18-4839-A35A-F4FB698C3921")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DOLLTalkerEvents
    {
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void TransactionComplete();
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DOLLTalkerEvents_TransactionCompleteEventHandler();
}
