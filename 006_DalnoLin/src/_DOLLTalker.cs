/*
 * Declares the dispatch interface through which the control is reached. Because it is
 * IDispatch-only, each property access and method call becomes an IDispatch Invoke carrying the
 * DispId given here, not a call through a fixed table slot, so the DispId values, not the order of
 * members, decide what runs on the COM side. MINOLORTalkerClass implements this interface and
 * repeats every DispId, and its extern members are carried out by the COM object behind it.
 * Strings cross as BSTRs and numbers as 16-bit or 32-bit values by declared type.
 */
namespace DalnoLin
{
    
    
    /// <summary>
    /// The Guid identifies this interface and is distinct from the class Guid on
    /// MINOLORTalkerClass. FHidden keeps type-library browsers from listing the interface, and
    /// FDispatchable marks it as reachable through IDispatch; neither changes how managed code
    /// calls it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("38AABC98-16AB-4F4C-9AE7-317681299343")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DOLLTalker
    {
        /// <summary>
        /// Properties 1 to 74, each read and written by DispId; the methods follow from 75.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        short Busy
        {
            // Each read of Busy through this interface is one Invoke with DispId 15 and a
            // property-get flag; nothing is cached, so two reads can return different values.
            get;
            // A write is one Invoke with DispId 15 and a property-put flag, carrying the short as
            // a two-byte integer VARIANT.
            set;
        }
        
        /// <summary>
        /// LocalPort at DispId 16 shares the 16-bit limit of Busy, topping out at 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        short LocalPort
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string HostAddress
        {
            // The getter's BStr marking turns the control's BSTR into a managed string and frees
            // the BSTR, so callers own no native memory afterward.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            // The setter's In and BStr markings pass a temporary BSTR built from the managed
            // string, which the marshaler frees after the call.
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        /// <summary>
        /// SiteID is an int and so travels as a four-byte integer VARIANT; replacing int with long
        /// here would send an eight-byte value instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        int SiteID
        {
            get;
            set;
        }
        
        /// <summary>
        /// TerminalID, OperatorID and SchemeID are 16-bit, so any value computed in int arithmetic
        /// needs a cast before it is written, for example (short)(a + b).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        short TerminalID
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        short OperatorID
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        short SchemeID
        {
            get;
            set;
        }
        
        /// <summary>
        /// ControlVersion has DispId 2 here and in MINOLORTalkerClass; both declarations must keep
        /// the same number for the class member to reach the same property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string ControlVersion
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        string ControlProtocolVersion
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string CardNumber
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        short CardVendorID
        {
            get;
            set;
        }
        
        /// <summary>
        /// TransactionFlag and PanKeyFlag are 16-bit with no enumeration type, so calls written
        /// against this interface pass plain numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        short TransactionFlag
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        short PanKeyFlag
        {
            get;
            set;
        }
        
        /// <summary>
        /// TrxNumber is 32-bit; 2147483647 is the largest value it can carry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        int TrxNumber
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string TrxDate
        {
            // TrxDate's getter returns the text exactly as the control formats it; nothing in this
            // interface parses it into a DateTime.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        string TrxTime
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        short ShiftNewOperatorID
        {
            get;
            set;
        }
        
        /// <summary>
        /// ShiftManualUnleaded, ShiftManualLRP and ShiftManualDERV are 32-bit, twice the width of
        /// the neighbouring ShiftNewOperatorID and ShiftReportRequest.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        int ShiftManualUnleaded
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        int ShiftManualLRP
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        int ShiftManualDERV
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        short ShiftReportRequest
        {
            get;
            set;
        }
        
        /// <summary>
        /// RedemptionItem is 32-bit and RedemptionQuantity 16-bit. An int quantity needs a checked
        /// cast to fail loudly instead of wrapping: checked((short)40000) throws OverflowException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        int RedemptionItem
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        short RedemptionQuantity
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        string AutoRedmFailVoucher
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        short AutoRedmFailType
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        short AutoRedmFailCode
        {
            get;
            set;
        }
        
        /// <summary>
        /// PointsTransferCardNumber is declared as a string with BStr marshaling, the same as
        /// CardNumber, so both map between managed strings and BSTRs the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        string PointsTransferCardNumber
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        short PointsTransferCardVendorID
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        int PointsTransferPoints
        {
            get;
            set;
        }
        
        /// <summary>
        /// The four Reclaim properties take DispIds 36 to 39 in order; their widths are int, int,
        /// short and int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        int ReclaimTrxNumber
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        int ReclaimTrxSiteID
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        short ReclaimTrxTermID
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        int ReclaimTrxPoints
        {
            get;
            set;
        }
        
        /// <summary>
        /// ValueRedemptionStage through ValueUndoTrxNumber occupy DispIds 40 to 44, alternating
        /// 16-bit stages with 32-bit amounts and ending with a 32-bit number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        short ValueRedemptionStage
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        int ValueRedemptionAmount
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        short ValueUndoStage
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        int ValueUndoAmount
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        int ValueUndoTrxNumber
        {
            get;
            set;
        }
        
        /// <summary>
        /// The five points properties at DispIds 45 to 49 are 32-bit, each read by its own Invoke,
        /// so they are not fetched as one snapshot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        int PreviousPoints
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        int PointsIssued
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        int PointsUndone
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        int NewPoints
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        int NewPointsValue
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        string NewPointsSymbol
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        /// <summary>
        /// UndoneTrxNumber (50) and UndoTrxNumber (64) are different DispIds; mixing them up sends
        /// the value to another property of the control without any error here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        int UndoneTrxNumber
        {
            get;
            set;
        }
        
        /// <summary>
        /// FailureCode (51) is 16-bit and FailureDescription (10) is a string; reading both costs
        /// two Invoke calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        short FailureCode
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string FailureDescription
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        short NewOperatorID
        {
            get;
            set;
        }
        
        /// <summary>
        /// MessageCount and FileCount are 16-bit, the same type as the Index argument of
        /// SelectCRMMessage and SelectFile, so a short read from either can be compared with an
        /// Index value without conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        short MessageCount
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        short FileCount
        {
            get;
            set;
        }
        
        /// <summary>
        /// AutoRedemption through AutoRAutoUse (DispIds 55 to 59) mix one string,
        /// AutoRVoucherSerial at DispId 11, with 16-bit and 32-bit numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        short AutoRedemption
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        int AutoRPointsUsed
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        string AutoRVoucherSerial
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        short AutoRVoucherType
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        int AutoRVoucherValue
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        short AutoRAutoUse
        {
            get;
            set;
        }
        
        /// <summary>
        /// The status properties at DispIds 60 to 62 are 16-bit and settable, like every property
        /// in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        short RedemptionStatus
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        short VoucherStatus
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        short PointsTransferStatus
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        int AutoRedmFailPoints
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        int UndoTrxNumber
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        int UndoTrxPoints
        {
            get;
            set;
        }
        
        /// <summary>
        /// HostPort is 32-bit while LocalPort is 16-bit. Copying LocalPort into HostPort needs no
        /// cast, but copying HostPort into LocalPort does.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        int HostPort
        {
            get;
            set;
        }
        
        /// <summary>
        /// ValueRedmStage, ValueRedmValue and their Undone forms take DispIds 67 to 70; they are
        /// separate from the ValueRedemption properties at 40 and 41.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        short ValueRedmStage
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        int ValueRedmValue
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        short ValueRedmStageUndone
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        int ValueRedmValueUndone
        {
            get;
            set;
        }
        
        /// <summary>
        /// The CRMMessage group uses DispIds 12 and 13 for its strings and 71 and 72 for its 32-bit
        /// numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        string CRMMessage
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        int CRMMessageType
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        int CRMMessageVoucherType
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        string CRMMessageVoucherSerial
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        /// <summary>
        /// FileSize, FileID and FileType close the properties at DispIds 73, 14 and 74; FileSize
        /// and FileType are 32-bit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        int FileSize
        {
            get;
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        string FileID
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(74)]
        int FileType
        {
            get;
            set;
        }
        
        /// <summary>
        /// DispIds 75 to 99 are shared with MINOLORTalkerClass; changing one here without the other
        /// breaks the binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int StartTransaction();
        
        /// <summary>
        /// EndTransaction at 76 returns its int untouched, like every method in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int EndTransaction();
        
        /// <summary>
        /// Block is declared short, so it is packed as a two-byte integer VARIANT; widening it to
        /// int would change the VARIANT type the control receives.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SendTransaction(short Block);
        
        /// <summary>
        /// SetLoyalty and the other Set methods up to DispId 88 have no parameters, so through this
        /// interface they can act only on what was set on the object beforehand.
        /// </summary>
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
        /// The InAttribute on the string arguments matches the default for a by-value string, so
        /// the strings are only passed into the control; the MINOLORTalkerClass declarations omit
        /// it and marshal the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(89)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddLinkedItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Barcode, short Category, int PricePerItem, int Volume);
        
        /// <summary>
        /// AddFuelItem passes two 16-bit and two 32-bit numbers in declared order. Dispatch
        /// arguments are positional, so swapping PricePerLitre and ValueVolume in this declaration
        /// would still compile and pass each value in the other's place.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(90)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddFuelItem(short Tariff, int PricePerLitre, int ValueVolume, short ValueMode);
        
        [System.Runtime.InteropServices.DispIdAttribute(91)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddManualItem(short Tariff, int PricePerItem, int Quantity);
        
        /// <summary>
        /// AddMethodOfPayment has five arguments: a 16-bit MOPType, a BSTR PAN and three 32-bit
        /// ints. The marshaler builds and frees a temporary BSTR for PAN on each call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(92)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddMethodOfPayment(short MOPType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PAN, int Value, int CashBack, int AuthCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(93)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddEFTAuthorisationInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PAN, int AuthCode);
        
        /// <summary>
        /// AddVoucherStatusUpdate pairs a BSTR Serial with a 16-bit NewStatus and a 32-bit
        /// Authorisor.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddVoucherStatusUpdate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Serial, short NewStatus, int Authorisor);
        
        /// <summary>
        /// AddVoucherAlias marshals two strings, each as its own temporary BSTR, in the order
        /// Serial then NewSerial.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(95)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddVoucherAlias([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Serial, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewSerial);
        
        /// <summary>
        /// AddSurchargeDiscount carries Surcharge and Discount as two separate 32-bit values and
        /// Reason as a 16-bit one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(96)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddSurchargeDiscount([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Barcode, int Surcharge, int Discount, short Reason);
        
        /// <summary>
        /// SelectCRMMessage takes a 16-bit Index; values outside -32768 to 32767 cannot be
        /// expressed without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(97)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SelectCRMMessage(short Index);
        
        [System.Runtime.InteropServices.DispIdAttribute(98)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SelectFile(short Index);
        
        /// <summary>
        /// WriteFile passes the index as a 16-bit value and FileName as a BSTR; the path is not
        /// checked on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(99)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int WriteFile(short Index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
    }
}
