namespace DalnoLin
{
    
    
    /// <summary>
    /// The coclass interface: `new MINOLORTalker()` creates MINOLORTalkerClass, and the interface carries both the
    /// control's dispatch members and its event.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("38AABC98-16AB-4F4C-9AE7-317681299343")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(MINOLORTalkerClass))]
    public interface MINOLORTalker : _DOLLTalker, _DOLLTalkerEvents_Event
    {
    }
}
