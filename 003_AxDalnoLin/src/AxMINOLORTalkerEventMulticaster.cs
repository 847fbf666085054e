/*
 * Forwards each TransactionComplete call on the _DOLLTalkerEvents interface to the AxMINOLORTalker
 * given at construction by calling its RaiseOnTransactionComplete with a new, empty EventArgs.
 */
namespace AxDalnoLin {
    using DalnoLin;
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxMINOLORTalkerEventMulticaster : DalnoLin._DOLLTalkerEvents {
        
        private AxMINOLORTalker parent;
        
        public AxMINOLORTalkerEventMulticaster(AxMINOLORTalker parent) {
            this.parent = parent;
        }
        
        public virtual void TransactionComplete() {
            System.EventArgs e = new System.EventArgs();
            // The parent is passed as sender, so receivers get the parent object rather than this
            // forwarder.
            this.parent.RaiseOnTransactionComplete(this.parent, e);
        }
    }
}
