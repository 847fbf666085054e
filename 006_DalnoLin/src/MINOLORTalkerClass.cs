namespace DalnoLin
{
    
    
    /// <summary>
    /// Creatable COM control; every method below is bound by DispId, so the numbers must match the
    /// type library or calls reach the wrong member.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("58B87E36-2D07-4D8D-ABD1-7F0B45264F87")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("DalnoLin._DOLLTalkerEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    public class MINOLORTalkerClass : _DOLLTalker, MINOLORTalker, _DOLLTalkerEvents_Event
    {
        /// <summary>
        /// PreserveSig means the raw int result comes back instead of being thrown as an exception,
        /// so callers must check it themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int StartTransaction();
        
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int EndTransaction();
        
        /// <summary>
        /// Block is passed as a 16-bit short, so values must fit in -32768 to 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SendTransaction(short Block);
        
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetLoyalty();
        
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetNonLoyalty();
        
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetUndo();
        
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetBalanceRequest();
        
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetShiftStart();
        
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetRedemption();
        
        [System.Runtime.InteropServices.DispIdAttribute(84)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetAutoRedemptionFailure();
        
        [System.Runtime.InteropServices.DispIdAttribute(85)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetPointsTransfer();
        
        [System.Runtime.InteropServices.DispIdAttribute(86)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetPointsReclaim();
        
        [System.Runtime.InteropServices.DispIdAttribute(87)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetValueRedemption();
        
        [System.Runtime.InteropServices.DispIdAttribute(88)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetValueRedemptionUndo();
        
        /// <summary>
        /// Barcode is marshalled as a BSTR; the int price and volume cross as 32-bit values, so
        /// totals beyond int range overflow before reaching the service.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(89)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddLinkedItem([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Barcode, short Category, int PricePerItem, int Volume);
        
        /// <summary>
        /// Tariff and ValueMode are shorts; ValueVolume carries one int whose meaning depends on
        /// ValueMode.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(90)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddFuelItem(short Tariff, int PricePerLitre, int ValueVolume, short ValueMode);
        
        [System.Runtime.InteropServices.DispIdAttribute(91)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddManualItem(short Tariff, int PricePerItem, int Quantity);
        
        /// <summary>
        /// MOPType is a short; Value, CashBack and AuthCode are 32-bit ints, and PAN travels as a
        /// BSTR string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(92)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddMethodOfPayment(short MOPType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PAN, int Value, int CashBack, int AuthCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(93)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddEFTAuthorisationInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PAN, int AuthCode);
        
        /// <summary>
        /// Serial identifies the voucher as a BSTR; NewStatus is limited to short range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddVoucherStatusUpdate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Serial, short NewStatus, int Authorisor);
        
        /// <summary>
        /// Both serials are BSTRs; the alias maps Serial to NewSerial inside the service.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(95)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddVoucherAlias([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Serial, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewSerial);
        
        /// <summary>
        /// Surcharge and Discount are separate ints, so one call can carry both.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(96)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddSurchargeDiscount([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Barcode, int Surcharge, int Discount, short Reason);
        
        /// <summary>
        /// Index is a short, limiting the selectable range to 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(97)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SelectCRMMessage(short Index);
        
        [System.Runtime.InteropServices.DispIdAttribute(98)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SelectFile(short Index);
        
        /// <summary>
        /// Index is a short and FileName a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(99)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int WriteFile(short Index, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
    }
}
