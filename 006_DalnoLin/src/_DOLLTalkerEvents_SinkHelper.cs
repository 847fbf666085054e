/*
 * Receives the control's TransactionComplete callback on an object that implements
 * _DOLLTalkerEvents and forwards it to one stored delegate. It also holds an integer cookie that
 * starts at 0 and is left for the registering code to set.
 */
namespace DalnoLin {
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DOLLTalkerEvents_SinkHelper : _DOLLTalkerEvents {
        
        public _DOLLTalkerEvents_TransactionCompleteEventHandler m_TransactionCompleteDelegate;
        
        public int m_dwCookie;
        
        public void TransactionComplete() {
            // With no handler stored, the callback is ignored instead of throwing.
            if ((this.m_TransactionCompleteDelegate != null)) {
                this.m_TransactionCompleteDelegate();
            }
        }
        
        internal _DOLLTalkerEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_TransactionCompleteDelegate = null;
        }
    }
}
