/*
 * Wraps a COM control so managed code can create it with new and drive it through extern members
 * only. None of them has a C# body: the runtime hands each property access or method call to the
 * COM object, which dispatches it by DispId. String properties use DispIds 1 to 14, numeric
 * properties 15 to 74 and methods 75 to 99, and every property has both a getter and a setter. The
 * class keeps no fields, so all state lives in the control and is seen only by reading properties
 * back. TransactionComplete reaches handlers through _DOLLTalkerEvents, the class's declared
 * source interface.
 */
namespace DalnoLin
{
    
    
    /// <summary>
    /// Because of ComImport, new MINOLORTalkerClass() asks COM to create the object registered
    /// under the class Guid; if no such class is registered on the machine, construction throws a
    /// COMException at run time. ClassInterfaceType.None means no extra class interface is
    /// generated, so calls go through the interfaces listed on the class. The source-interface
    /// string is a list of full interface names, each ended by a null character, with a second null
    /// closing the list; it names only DalnoLin._DOLLTalkerEvents. FCanCreate and FControl mark the
    /// type as creatable and as a control in type-library terms.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("58B87E36-2D07-4D8D-ABD1-7F0B45264F87")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("DalnoLin._DOLLTalkerEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    public class MINOLORTalkerClass : _DOLLTalker, MINOLORTalker, _DOLLTalkerEvents_Event
    {
        /// <summary>
        /// Busy (DispId 15) is the first numeric property. Each read or write is a separate call
        /// into the control, so code that polls it in a loop makes one dispatch call per check and
        /// sees whatever value the control holds at that instant.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern short Busy
        {
            // InternalCall on each accessor marks it as implemented by the runtime, which forwards
            // it to the COM object rather than to C# code.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // As a short, Busy takes -32768 to 32767. A larger int such as 40000 needs a cast: it
            // wraps to -25536 in an unchecked context, or throws OverflowException in a checked
            // one, before it ever reaches the control.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// LocalPort is 16-bit while HostPort (DispId 66) is 32-bit, so they accept different
        /// ranges: 50000 fits HostPort directly, but here it can only be written after a cast,
        /// arriving as -15536.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern short LocalPort
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// HostAddress has DispId 1, the lowest of the string properties. Strings cross as BSTRs:
        /// on a read the marshaler copies the control's BSTR into a new managed string and frees
        /// the BSTR, so the string returned is independent of later changes inside the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern string HostAddress
        {
            // The getter's return is marked BStr, so the string is converted on the way out; a
            // null BSTR from the control comes back as a null string, not an empty one.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            // The In marking sends the value one way, into the control. A null managed string
            // arrives as a null BSTR, and the control decides how to treat it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        /// <summary>
        /// SiteID is a 32-bit int, so it travels as a four-byte integer VARIANT (VT_I4), whereas
        /// short properties such as TerminalID travel as two-byte ones (VT_I2); changing a declared
        /// type here changes what the control receives.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern int SiteID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// TerminalID, OperatorID and SchemeID take consecutive DispIds 18 to 20 and are all
        /// 16-bit, so none can carry a value above 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern short TerminalID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern short OperatorID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern short SchemeID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// ControlVersion and ControlProtocolVersion have DispIds 2 and 3 although they are
        /// declared after numeric properties with higher numbers. Calls go by DispId, so reordering
        /// declarations is harmless, while renumbering a DispId sends reads and writes to a
        /// different property of the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern string ControlVersion
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern string ControlProtocolVersion
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        /// <summary>
        /// A BSTR carries its own length, so the whole of CardNumber is passed, including any
        /// embedded null characters; how much of it the control uses is up to the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern string CardNumber
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        /// <summary>
        /// CardVendorID is 16-bit, like PointsTransferCardVendorID at DispId 34, so a value read
        /// from one fits the other without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern short CardVendorID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// TransactionFlag and PanKeyFlag are bare 16-bit values with no enumeration on the managed
        /// side; any short is passed through unchecked, and only the control decides which values
        /// it accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern short TransactionFlag
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern short PanKeyFlag
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// TrxNumber is 32-bit, so it holds up to 2147483647; incrementing it past that in
        /// unchecked C# wraps to -2147483648 before it is written.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern int TrxNumber
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// TrxDate and TrxTime are strings, not DateTime values; whatever text is written goes to
        /// the control as is, with no format checked or converted on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern string TrxDate
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern string TrxTime
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        /// <summary>
        /// ShiftNewOperatorID (DispId 25) and NewOperatorID (DispId 52) are separate properties to
        /// the wrapper; any link between them exists only inside the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern short ShiftNewOperatorID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The three ShiftManual properties at DispIds 26 to 28 are 32-bit whole numbers. Any
        /// fractional quantity must be scaled to an integer before it is written, and the wrapper
        /// does not set the scale.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern int ShiftManualUnleaded
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern int ShiftManualLRP
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern int ShiftManualDERV
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// ShiftReportRequest is a plain 16-bit value; nothing here limits it to a set of allowed
        /// values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern short ShiftReportRequest
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// RedemptionItem is 32-bit but RedemptionQuantity is 16-bit, so a quantity above 32767
        /// cannot be written without wrapping; for example, 40000 becomes -25536.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern int RedemptionItem
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern short RedemptionQuantity
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// AutoRedmFailVoucher (DispId 7), AutoRedmFailType (32), AutoRedmFailCode (33) and
        /// AutoRedmFailPoints (63) share a name prefix but are independent DispIds; the wrapper
        /// neither groups them nor clears them together.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern string AutoRedmFailVoucher
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        /// <summary>
        /// AutoRedmFailType and AutoRedmFailCode are both 16-bit and have no managed enumeration,
        /// so the meaning of each number rests with the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern short AutoRedmFailType
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        public virtual extern short AutoRedmFailCode
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The PointsTransfer properties use DispIds 8, 34, 35 and 62, and the wrapper does not
        /// group them. The card number is a BSTR string, the vendor ID is 16-bit and the points
        /// value is 32-bit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern string PointsTransferCardNumber
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern short PointsTransferCardVendorID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern int PointsTransferPoints
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// ReclaimTrxNumber, ReclaimTrxSiteID and ReclaimTrxTermID have the same widths as
        /// TrxNumber, SiteID and TerminalID (int, int, short), so values read from those can be
        /// copied across without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern int ReclaimTrxNumber
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern int ReclaimTrxSiteID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual extern short ReclaimTrxTermID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// ReclaimTrxPoints is 32-bit, matching the other points properties, so copying a points
        /// value into it needs no cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual extern int ReclaimTrxPoints
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// ValueRedemptionStage is 16-bit and ValueRedemptionAmount 32-bit (DispIds 40 and 41);
        /// ValueUndoStage and ValueUndoAmount at 42 and 43 follow the same pairing of widths.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        public virtual extern short ValueRedemptionStage
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// ValueRedemptionAmount is a whole 32-bit number, so an amount with a fractional part has
        /// to be scaled to an integer before it is written.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        public virtual extern int ValueRedemptionAmount
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        public virtual extern short ValueUndoStage
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        public virtual extern int ValueUndoAmount
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// ValueUndoTrxNumber (44), UndoneTrxNumber (50) and UndoTrxNumber (64) are three distinct
        /// 32-bit properties; the wrapper does not copy a value written to one into the others.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        public virtual extern int ValueUndoTrxNumber
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// PreviousPoints, PointsIssued, PointsUndone, NewPoints and NewPointsValue sit at
        /// consecutive DispIds 45 to 49, all 32-bit. The wrapper computes none of them from the
        /// others, so any relation between them comes from the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        public virtual extern int PreviousPoints
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        public virtual extern int PointsIssued
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        public virtual extern int PointsUndone
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        public virtual extern int NewPoints
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        public virtual extern int NewPointsValue
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// NewPointsSymbol is a string at DispId 9, separate from the numeric points properties
        /// beside it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern string NewPointsSymbol
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        public virtual extern int UndoneTrxNumber
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// FailureCode is 16-bit and FailureDescription is a string at DispId 10. They are read
        /// separately, each through its own call, so the two reads can observe different moments if
        /// the control changes them in between.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        public virtual extern short FailureCode
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Reading FailureDescription returns a new managed string each time, so comparing two
        /// reads by reference cannot show whether it changed; comparing by value can.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern string FailureDescription
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        /// <summary>
        /// NewOperatorID is 16-bit, the same width as OperatorID, so a value read from one can be
        /// written to the other directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        public virtual extern short NewOperatorID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// MessageCount and FileCount are 16-bit and share that width with the Index parameters of
        /// SelectCRMMessage and SelectFile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        public virtual extern short MessageCount
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        public virtual extern short FileCount
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// AutoRedemption and AutoRAutoUse are 16-bit values at DispIds 55 and 59. The AutoR
        /// voucher properties between them mix a string serial with a 16-bit type and a 32-bit
        /// value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        public virtual extern short AutoRedemption
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// AutoRPointsUsed and AutoRVoucherValue are 32-bit, while AutoRVoucherType and
        /// AutoRAutoUse are 16-bit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        public virtual extern int AutoRPointsUsed
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern string AutoRVoucherSerial
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        public virtual extern short AutoRVoucherType
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        public virtual extern int AutoRVoucherValue
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// AutoRAutoUse is a short, not a bool, so a C# bool must be converted to a number before
        /// it can be written.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        public virtual extern short AutoRAutoUse
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// RedemptionStatus, VoucherStatus and PointsTransferStatus are consecutive 16-bit
        /// properties at DispIds 60 to 62, writable like every other property here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        public virtual extern short RedemptionStatus
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// VoucherStatus is 16-bit, matching the NewStatus parameter of AddVoucherStatusUpdate, so
        /// a value read here can be passed there without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        public virtual extern short VoucherStatus
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        public virtual extern short PointsTransferStatus
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        public virtual extern int AutoRedmFailPoints
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        public virtual extern int UndoTrxNumber
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        public virtual extern int UndoTrxPoints
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// HostPort sits at DispId 66, far from HostAddress at 1 and LocalPort at 16, because
        /// strings take the low DispIds and the numbers follow them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        public virtual extern int HostPort
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// ValueRedmStage and ValueRedmValue (67, 68) and their Undone counterparts (69, 70) are
        /// distinct from ValueRedemptionStage and ValueRedemptionAmount (40, 41) despite the
        /// similar names; the wrapper sends each to its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        public virtual extern short ValueRedmStage
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// ValueRedmValue and ValueRedmValueUndone are 32-bit while their Stage counterparts are
        /// 16-bit, the same split as ValueRedemptionAmount and ValueRedemptionStage.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        public virtual extern int ValueRedmValue
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        public virtual extern short ValueRedmStageUndone
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        public virtual extern int ValueRedmValueUndone
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// CRMMessage and CRMMessageVoucherSerial are strings at DispIds 12 and 13, while
        /// CRMMessageType and CRMMessageVoucherType are 32-bit ints at 71 and 72.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern string CRMMessage
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        public virtual extern int CRMMessageType
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// CRMMessageVoucherType is 32-bit whereas AutoRVoucherType is 16-bit, so a value read from
        /// this property needs a cast before it can be stored in the other, and that cast is exact
        /// only for -32768 to 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        public virtual extern int CRMMessageVoucherType
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern string CRMMessageVoucherSerial
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        /// <summary>
        /// FileSize is a 32-bit int, so it cannot express values above 2147483647.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        public virtual extern int FileSize
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// FileID is a string at DispId 14, the highest of the string properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern string FileID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }
        
        /// <summary>
        /// FileType is a 32-bit int like CRMMessageType, whereas other type properties such as
        /// AutoRVoucherType are 16-bit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(74)]
        public virtual extern int FileType
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// TransactionComplete passes no arguments, so a handler learns nothing from the call
        /// itself and must read this object's properties to see any result. Subscribing and
        /// unsubscribing go through _DOLLTalkerEvents_Event, one of the interfaces the class lists.
        /// _DOLLTalkerEvents_SinkHelper implements the callback interface and calls a delegate of
        /// this handler type. Handlers run during the control's callback, on the thread COM
        /// delivers it to.
        /// </summary>
        public virtual extern event _DOLLTalkerEvents_TransactionCompleteEventHandler TransactionComplete;
        
        /// <summary>
        /// StartTransaction is the first method, at DispId 75. PreserveSig keeps the int as the
        /// method's own return value, and the wrapper does not inspect it, so whatever status it
        /// carries has to be checked by the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int StartTransaction();
        
        /// <summary>
        /// EndTransaction (DispId 76) is also parameterless and returns the control's int
        /// unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int EndTransaction();
        
        /// <summary>
        /// Block travels as a 16-bit value with no checking here; the call returns only when the
        /// control's method returns, because the dispatch call is synchronous.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SendTransaction(short Block);
        
        /// <summary>
        /// SetLoyalty through SetValueRedemptionUndo (DispIds 78 to 88) take no arguments, so any
        /// input they use can come only from state the control already holds, such as properties
        /// written earlier on the same object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetLoyalty();
        
        /// <summary>
        /// Like every method here, SetNonLoyalty holds no managed state, so calling it twice makes
        /// two separate calls into the control with nothing remembered between them on the managed
        /// side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetNonLoyalty();
        
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetUndo();
        
        /// <summary>
        /// SetBalanceRequest, SetShiftStart and SetRedemption (DispIds 81 to 83) follow the same
        /// pattern: no arguments, and one int result returned as is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetBalanceRequest();
        
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetShiftStart();
        
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetRedemption();
        
        /// <summary>
        /// SetAutoRedemptionFailure has no parameters, so the AutoRedmFail properties are the only
        /// values this wrapper can supply for it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(84)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetAutoRedemptionFailure();
        
        /// <summary>
        /// SetPointsTransfer and SetPointsReclaim take no arguments, so the PointsTransfer and
        /// Reclaim properties are the only inputs this wrapper can give them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(85)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetPointsTransfer();
        
        [System.Runtime.InteropServices.DispIdAttribute(86)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetPointsReclaim();
        
        [System.Runtime.InteropServices.DispIdAttribute(87)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetValueRedemption();
        
        /// <summary>
        /// SetValueRedemptionUndo (DispId 88) is the last parameterless method; from AddLinkedItem
        /// on, each method takes its input as arguments instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(88)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetValueRedemptionUndo();
        
        /// <summary>
        /// AddLinkedItem and the other Add methods pass every argument by value, so nothing comes
        /// back through parameters; only the int result returns. PricePerItem and Volume are whole
        /// 32-bit numbers, so a fractional amount must be scaled to an integer before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(89)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddLinkedItem([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Barcode, short Category, int PricePerItem, int Volume);
        
        /// <summary>
        /// In AddFuelItem, Tariff and ValueMode are 16-bit while PricePerLitre and ValueVolume are
        /// 32-bit; the wrapper passes all four unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(90)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddFuelItem(short Tariff, int PricePerLitre, int ValueVolume, short ValueMode);
        
        /// <summary>
        /// AddManualItem takes Quantity as a 32-bit int, unlike the 16-bit RedemptionQuantity
        /// property, so a quantity of 40000 fits here but not there.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(91)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddManualItem(short Tariff, int PricePerItem, int Quantity);
        
        /// <summary>
        /// MOPType is 16-bit and PAN is a BSTR string; Value, CashBack and AuthCode are 32-bit
        /// ints. Because AuthCode is an int, leading zeros are lost: a code written as 001234
        /// reaches the control as 1234.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(92)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddMethodOfPayment(short MOPType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PAN, int Value, int CashBack, int AuthCode);
        
        /// <summary>
        /// AddEFTAuthorisationInfo uses the same types for PAN and AuthCode as AddMethodOfPayment,
        /// so values prepared for one can be passed to the other unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(93)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddEFTAuthorisationInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PAN, int AuthCode);
        
        /// <summary>
        /// Serial is passed as a BSTR, and Authorisor as a 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddVoucherStatusUpdate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Serial, short NewStatus, int Authorisor);
        
        /// <summary>
        /// Both serials are passed as separate BSTRs; nothing here stops the same string being
        /// passed for Serial and NewSerial.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(95)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddVoucherAlias([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Serial, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewSerial);
        
        /// <summary>
        /// Surcharge and Discount are separate 32-bit arguments and Reason is 16-bit; the wrapper
        /// does not combine them or check whether either is zero.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(96)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddSurchargeDiscount([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Barcode, int Surcharge, int Discount, short Reason);
        
        /// <summary>
        /// Index is 16-bit and is not range-checked here, whatever MessageCount reads; the control
        /// alone decides what happens for an index outside its messages.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(97)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SelectCRMMessage(short Index);
        
        /// <summary>
        /// SelectFile treats its Index the same way, with no check against FileCount on the managed
        /// side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(98)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SelectFile(short Index);
        
        /// <summary>
        /// FileName is handed to the control as a BSTR; the wrapper does not open, check or resolve
        /// the path, so a relative name means whatever the control makes of it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(99)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int WriteFile(short Index, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
    }
}
