namespace DalnoLin
{
    
    
    /// <summary>
    /// Dispatch-only interface: calls go through IDispatch by DispId, so the order of members here
    /// does not matter, but each DispId must stay unique and match the class.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("38AABC98-16AB-4F4C-9AE7-317681299343")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DOLLTalker
    {
        /// <summary>
        /// DispIds 75 to 99 are shared with MINOLORTalkerClass; changing one here without the other
        /// breaks the binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int StartTransaction();
        
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int EndTransaction();
        
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SendTransaction(short Block);
        
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SetLoyalty();
        
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SetNonLoyalty();
        
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SetUndo();
        
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SetBalanceRequest();
        
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SetShiftStart();
        
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SetRedemption();
        
        [System.Runtime.InteropServices.DispIdAttribute(84)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SetAutoRedemptionFailure();
        
        [System.Runtime.InteropServices.DispIdAttribute(85)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SetPointsTransfer();
        
        [System.Runtime.InteropServices.DispIdAttribute(86)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SetPointsReclaim();
        
        [System.Runtime.InteropServices.DispIdAttribute(87)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SetValueRedemption();
        
        [System.Runtime.InteropServices.DispIdAttribute(88)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SetValueRedemptionUndo();
        
        /// <summary>
        /// InAttribute marks the string as passed one way only, so changes made by the service are
        /// not copied back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(89)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddLinkedItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Barcode, short Category, int PricePerItem, int Volume);
        
        [System.Runtime.InteropServices.DispIdAttribute(90)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddFuelItem(short Tariff, int PricePerLitre, int ValueVolume, short ValueMode);
        
        [System.Runtime.InteropServices.DispIdAttribute(91)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddManualItem(short Tariff, int PricePerItem, int Quantity);
        
        /// <summary>
        /// PAN is marshalled in only; the four numeric arguments are passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(92)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddMethodOfPayment(short MOPType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PAN, int Value, int CashBack, int AuthCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(93)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddEFTAuthorisationInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PAN, int AuthCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddVoucherStatusUpdate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Serial, short NewStatus, int Authorisor);
        
        [System.Runtime.InteropServices.DispIdAttribute(95)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddVoucherAlias([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Serial, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewSerial);
        
        [System.Runtime.InteropServices.DispIdAttribute(96)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddSurchargeDiscount([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Barcode, int Surcharge, int Discount, short Reason);
        
        [System.Runtime.InteropServices.DispIdAttribute(97)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SelectCRMMessage(short Index);
        
        [System.Runtime.InteropServices.DispIdAttribute(98)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SelectFile(short Index);
        
        /// <summary>
        /// Returns the service's int status unchanged because of PreserveSig.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(99)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int WriteFile(short Index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
    }
}
