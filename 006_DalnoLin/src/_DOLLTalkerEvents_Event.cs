namespace DalnoLin
{
    
    
    /// <summary>
    /// Managed face of the event interface _DOLLTalkerEvents: adding a handler to a COM control's
    /// TransactionComplete goes through _DOLLTalkerEvents_EventProvider, which advises a sink on the control's
    /// connection point.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_DOLLTalkerEvents), typeof(_DOLLTalkerEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface _DOLLTalkerEvents_Event
    {
        event _DOLLTalkerEvents_TransactionCompleteEventHandler TransactionComplete;
    }
}
