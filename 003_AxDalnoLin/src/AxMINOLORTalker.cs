/*
 * Hosts a COM ActiveX control, identified by one fixed CLSID, as a Windows Forms control, so a
 * form can place it, read and write its properties and call its methods. AxHost creates the COM
 * object. AttachInterfaces then casts it to DalnoLin._DOLLTalker and keeps it in ocx, CreateSink
 * connects an event multicaster to the control's _DOLLTalkerEvents connection point, and
 * DetachSink releases that connection. Every public property and method forwards straight to ocx
 * and throws AxHost.InvalidActiveXStateException while ocx is null, so none of them may be used
 * before the control exists. Nothing is cached here, so each read and write is a live call into
 * the COM object, and TransactionComplete is raised only through RaiseOnTransactionComplete.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace AxDalnoLin
{
    /// <summary>
    /// DefaultEvent makes the Windows Forms designer generate a TransactionComplete handler when
    /// the control is double-clicked. DesignTimeVisible keeps the control available for placing on
    /// forms. ClsidAttribute records the same GUID that the constructor passes to AxHost, so the
    /// two must stay identical or designer and runtime would refer to different COM classes.
    /// </summary>
    [DefaultEvent("TransactionComplete")]
    [System.ComponentModel.DesignTimeVisible(true)]
    [AxHost.ClsidAttribute("{58b87e36-2d07-4d8d-abd1-7f0b45264f87}")]
    public class AxMINOLORTalker : AxHost
    {
        /// <summary>
        /// Typed reference to the live control, assigned only in AttachInterfaces. Each public
        /// member tests it for null before using it, and CreateSink hands it to
        /// ConnectionPointCookie as the source of COM events.
        /// </summary>
        private DalnoLin._DOLLTalker ocx;
        /// <summary>
        /// Sink object built in CreateSink with a reference back to this wrapper; it is the object
        /// subscribed to the control's event interface, and it is kept here alongside cookie.
        /// </summary>
        private AxMINOLORTalkerEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection handle between eventMulticaster and the control's event interface, used by
        /// DetachSink to disconnect. It remains null whenever CreateSink fails before the
        /// ConnectionPointCookie constructor returns.
        /// </summary>
        private ConnectionPointCookie cookie;
        
        /// <summary>
        /// Hands the CLSID string to AxHost, which creates the COM instance from it when the
        /// control is created, not here, so ocx is still null when this constructor returns. AxHost
        /// also requires a single-threaded apartment, so the wrapper must be constructed on an STA
        /// thread such as the usual Windows Forms UI thread.
        /// </summary>
        public AxMINOLORTalker() : 
                base("58b87e36-2d07-4d8d-abd1-7f0b45264f87")
        {
        }
        
        /// <summary>
        /// Hidden serialization stops the designer from writing a Busy assignment into generated
        /// form code, so any value must be set at runtime once the control has been created. Busy
        /// is a 16-bit short holding -32768 to 32767.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual short Busy
        {
            get
            {
                // ocx stays null until AttachInterfaces has cast the created control, and stays
                // null if that cast failed. In that state the getter throws rather than returning
                // a default such as 0.
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Busy", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Each read is a call into the COM object; the wrapper keeps no copy, so two reads
                // return whatever the control reports at each moment.
                return this.ocx.Busy;
            }
            set
            {
                // The setter uses the same guard but reports PropertySet in the exception, so a
                // caller handling InvalidActiveXStateException can tell a failed write from a
                // failed read.
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Busy", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is forwarded without any range or validity check of its own; if the
                // control rejects it, that failure reaches the caller from the COM call, not from
                // this wrapper.
                this.ocx.Busy = value;
            }
        }
        
        /// <summary>
        /// LocalPort is a short, so it carries -32768 to 32767, while HostPort further down is an
        /// int; the wrapper converts between neither and forwards each with its own declared type.
        /// </summary>
        [DispId(16)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LocalPort
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LocalPort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LocalPort;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LocalPort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LocalPort = value;
            }
        }
        
        /// <summary>
        /// First of the string properties: in this class the strings take DispIds 1 to 14 and the
        /// numeric properties 15 to 74. Strings cross to COM as BSTRs, and a null string is passed
        /// on as it is, with no empty-string substitution here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual string HostAddress
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("HostAddress", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The returned text comes straight from the control; the wrapper neither trims it
                // nor checks its format.
                return this.ocx.HostAddress;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("HostAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HostAddress = value;
            }
        }
        
        /// <summary>
        /// SiteID is a 32-bit int, wider than the short TerminalID and OperatorID that follow, so
        /// values beyond 32767 are possible here but not in those two.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(17)]
        public virtual int SiteID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SiteID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SiteID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SiteID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SiteID = value;
            }
        }
        
        /// <summary>
        /// TerminalID is a short. As in every accessor of this class, the two throw sites differ
        /// only in the ActiveXInvokeKind they report.
        /// </summary>
        [DispId(18)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short TerminalID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TerminalID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TerminalID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TerminalID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TerminalID = value;
            }
        }
        
        /// <summary>
        /// OperatorID, ShiftNewOperatorID and NewOperatorID are three separate dispatch members
        /// with different DispIds; writing this one does not write either of the others through the
        /// wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(19)]
        public virtual short OperatorID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OperatorID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OperatorID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OperatorID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OperatorID = value;
            }
        }
        
        /// <summary>
        /// SchemeID, like every property in this class, is virtual, so a subclass can override an
        /// accessor, for example to check a value before it reaches ocx, while keeping the null
        /// guard by calling the base accessor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(20)]
        public virtual short SchemeID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SchemeID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SchemeID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SchemeID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SchemeID = value;
            }
        }
        
        /// <summary>
        /// A string property that the wrapper exposes for both reading and writing; whether the
        /// control accepts a write is decided inside the control, and this setter only forwards the
        /// text.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual string ControlVersion
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ControlVersion", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ControlVersion;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ControlVersion", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ControlVersion = value;
            }
        }
        
        /// <summary>
        /// ControlProtocolVersion is a separate dispatch member from ControlVersion; reading both
        /// means two independent COM calls, and nothing here reads them together as one step.
        /// </summary>
        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ControlProtocolVersion
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ControlProtocolVersion", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ControlProtocolVersion;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ControlProtocolVersion", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ControlProtocolVersion = value;
            }
        }
        
        /// <summary>
        /// Because of hidden serialization, a card number typed into the designer's property grid
        /// is not emitted into form code; it must be assigned at runtime after the control exists,
        /// otherwise the setter throws.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual string CardNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CardNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CardNumber;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CardNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CardNumber = value;
            }
        }
        
        /// <summary>
        /// A short, like PointsTransferCardVendorID further down; the two are different dispatch
        /// members, so setting one never updates the other through this class.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(21)]
        public virtual short CardVendorID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CardVendorID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CardVendorID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CardVendorID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CardVendorID = value;
            }
        }
        
        /// <summary>
        /// The wrapper attaches no meaning to TransactionFlag values; any encoding of the short is
        /// defined by the control, and every value from -32768 to 32767 is forwarded unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(22)]
        public virtual short TransactionFlag
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TransactionFlag", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TransactionFlag;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TransactionFlag", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TransactionFlag = value;
            }
        }
        
        /// <summary>
        /// Only the null-ocx case is turned into InvalidActiveXStateException here; any exception
        /// raised by the control's own property code propagates to the caller unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(23)]
        public virtual short PanKeyFlag
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PanKeyFlag", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PanKeyFlag;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PanKeyFlag", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PanKeyFlag = value;
            }
        }
        
        /// <summary>
        /// TrxNumber is an int spanning the full 32-bit range. ReclaimTrxNumber,
        /// ValueUndoTrxNumber, UndoneTrxNumber and UndoTrxNumber are separate int members with
        /// their own DispIds, and the wrapper copies nothing between them.
        /// </summary>
        [DispId(24)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TrxNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TrxNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TrxNumber;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TrxNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TrxNumber = value;
            }
        }
        
        /// <summary>
        /// The wrapper neither parses nor formats TrxDate, so the text format is whatever the
        /// control produces or expects; a DateTime must be turned into a string by the caller.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual string TrxDate
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TrxDate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TrxDate;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TrxDate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TrxDate = value;
            }
        }
        
        /// <summary>
        /// TrxTime is held apart from TrxDate; reading both takes two COM calls, and nothing in
        /// this class ties the two readings to the same moment.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual string TrxTime
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TrxTime", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TrxTime;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TrxTime", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TrxTime = value;
            }
        }
        
        /// <summary>
        /// A short with DispId 25, grouped by number with the ShiftManual and ShiftReportRequest
        /// members that follow in DispIds 26 to 29.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(25)]
        public virtual short ShiftNewOperatorID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShiftNewOperatorID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShiftNewOperatorID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShiftNewOperatorID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShiftNewOperatorID = value;
            }
        }
        
        /// <summary>
        /// ShiftManualUnleaded, ShiftManualLRP and ShiftManualDERV are int members on consecutive
        /// DispIds 26 to 28; each accessor reaches only its own member.
        /// </summary>
        [DispId(26)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ShiftManualUnleaded
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShiftManualUnleaded", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShiftManualUnleaded;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShiftManualUnleaded", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShiftManualUnleaded = value;
            }
        }
        
        /// <summary>
        /// Assigning ShiftManualLRP leaves the neighbouring ShiftManual members untouched; the
        /// wrapper keeps no shared shift record, so each value lives only in the control.
        /// </summary>
        [DispId(27)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ShiftManualLRP
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShiftManualLRP", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShiftManualLRP;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShiftManualLRP", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShiftManualLRP = value;
            }
        }
        
        /// <summary>
        /// As with every setter here, the value is accepted regardless of sign; a negative int such
        /// as -1 is forwarded exactly as given.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(28)]
        public virtual int ShiftManualDERV
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShiftManualDERV", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShiftManualDERV;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShiftManualDERV", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShiftManualDERV = value;
            }
        }
        
        /// <summary>
        /// Unlike the three ShiftManual members before it, ShiftReportRequest is a short, so
        /// callers holding an int must cast, and an unchecked cast of a value above 32767 wraps
        /// negative.
        /// </summary>
        [DispId(29)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short ShiftReportRequest
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShiftReportRequest", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShiftReportRequest;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShiftReportRequest", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShiftReportRequest = value;
            }
        }
        
        /// <summary>
        /// RedemptionItem is an int while its neighbour RedemptionQuantity is a short, so the two
        /// accept different ranges even though they sit on adjacent DispIds 30 and 31.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(30)]
        public virtual int RedemptionItem
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RedemptionItem", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RedemptionItem;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RedemptionItem", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RedemptionItem = value;
            }
        }
        
        /// <summary>
        /// Being a short, a quantity held in an int needs an explicit cast before assignment, and
        /// an unchecked cast wraps: 40000 becomes 40000 - 65536 = -25536, which is the value the
        /// control then receives.
        /// </summary>
        [DispId(31)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short RedemptionQuantity
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RedemptionQuantity", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RedemptionQuantity;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RedemptionQuantity", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RedemptionQuantity = value;
            }
        }
        
        /// <summary>
        /// The only string in the AutoRedmFail group; AutoRedmFailType, AutoRedmFailCode and
        /// AutoRedmFailPoints are numeric and therefore numbered in the later range, 32, 33 and 63.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual string AutoRedmFailVoucher
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRedmFailVoucher", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoRedmFailVoucher;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRedmFailVoucher", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoRedmFailVoucher = value;
            }
        }
        
        /// <summary>
        /// AutoRedmFailType is a short on DispId 32, immediately followed by AutoRedmFailCode on
        /// 33; both are read and written independently.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(32)]
        public virtual short AutoRedmFailType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRedmFailType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoRedmFailType;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRedmFailType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoRedmFailType = value;
            }
        }
        
        /// <summary>
        /// The wrapper does not interpret AutoRedmFailCode; unlike FailureCode it has no companion
        /// description string among these properties, so any mapping of codes to text has to be
        /// supplied by the caller.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(33)]
        public virtual short AutoRedmFailCode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRedmFailCode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoRedmFailCode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRedmFailCode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoRedmFailCode = value;
            }
        }
        
        /// <summary>
        /// A card number string kept apart from CardNumber; the two are different dispatch members,
        /// so assigning one never fills the other.
        /// </summary>
        [DispId(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PointsTransferCardNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PointsTransferCardNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PointsTransferCardNumber;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PointsTransferCardNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PointsTransferCardNumber = value;
            }
        }
        
        /// <summary>
        /// Short counterpart of CardVendorID for the PointsTransfer group, which also includes
        /// PointsTransferPoints and, far later, PointsTransferStatus on DispId 62.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(34)]
        public virtual short PointsTransferCardVendorID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PointsTransferCardVendorID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PointsTransferCardVendorID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PointsTransferCardVendorID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PointsTransferCardVendorID = value;
            }
        }
        
        /// <summary>
        /// PointsTransferPoints is an int, so point counts above 32767 fit here, unlike the
        /// short-typed members of the same group.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(35)]
        public virtual int PointsTransferPoints
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PointsTransferPoints", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PointsTransferPoints;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PointsTransferPoints", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PointsTransferPoints = value;
            }
        }
        
        /// <summary>
        /// ReclaimTrxNumber, ReclaimTrxSiteID, ReclaimTrxTermID and ReclaimTrxPoints take
        /// consecutive DispIds 36 to 39 and mirror the types of TrxNumber, SiteID, TerminalID and a
        /// points int.
        /// </summary>
        [DispId(36)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ReclaimTrxNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ReclaimTrxNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ReclaimTrxNumber;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ReclaimTrxNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ReclaimTrxNumber = value;
            }
        }
        
        /// <summary>
        /// An int like SiteID, so it accepts the same 32-bit range; the wrapper never copies SiteID
        /// into it or compares the two.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(37)]
        public virtual int ReclaimTrxSiteID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ReclaimTrxSiteID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ReclaimTrxSiteID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ReclaimTrxSiteID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ReclaimTrxSiteID = value;
            }
        }
        
        /// <summary>
        /// A short like TerminalID; a terminal number wider than 16 bits cannot be represented in
        /// either property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(38)]
        public virtual short ReclaimTrxTermID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ReclaimTrxTermID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ReclaimTrxTermID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ReclaimTrxTermID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ReclaimTrxTermID = value;
            }
        }
        
        /// <summary>
        /// Last of the ReclaimTrx group; like every int here, the value is passed through without
        /// sign or range checks.
        /// </summary>
        [DispId(39)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ReclaimTrxPoints
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ReclaimTrxPoints", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ReclaimTrxPoints;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ReclaimTrxPoints", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ReclaimTrxPoints = value;
            }
        }
        
        /// <summary>
        /// ValueRedemptionStage on DispId 40 and ValueRedmStage on DispId 67 are different dispatch
        /// members with the same short type; writing one does not write the other.
        /// </summary>
        [DispId(40)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short ValueRedemptionStage
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueRedemptionStage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ValueRedemptionStage;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueRedemptionStage", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ValueRedemptionStage = value;
            }
        }
        
        /// <summary>
        /// ValueRedemptionAmount is an int on DispId 41, distinct from ValueRedmValue on DispId 68;
        /// the wrapper keeps them independent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(41)]
        public virtual int ValueRedemptionAmount
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueRedemptionAmount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ValueRedemptionAmount;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueRedemptionAmount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ValueRedemptionAmount = value;
            }
        }
        
        /// <summary>
        /// ValueUndoStage, ValueUndoAmount and ValueUndoTrxNumber occupy DispIds 42 to 44, a short
        /// followed by two ints.
        /// </summary>
        [DispId(42)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short ValueUndoStage
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueUndoStage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ValueUndoStage;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueUndoStage", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ValueUndoStage = value;
            }
        }
        
        /// <summary>
        /// An int amount; the wrapper does no arithmetic on it and does not relate it to
        /// ValueRedemptionAmount.
        /// </summary>
        [DispId(43)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ValueUndoAmount
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueUndoAmount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ValueUndoAmount;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueUndoAmount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ValueUndoAmount = value;
            }
        }
        
        /// <summary>
        /// Another int transaction number, separate from TrxNumber and UndoTrxNumber; each is its
        /// own member on the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(44)]
        public virtual int ValueUndoTrxNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueUndoTrxNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ValueUndoTrxNumber;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueUndoTrxNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ValueUndoTrxNumber = value;
            }
        }
        
        /// <summary>
        /// PreviousPoints, PointsIssued, PointsUndone, NewPoints and NewPointsValue are int members
        /// on DispIds 45 to 49; the wrapper computes nothing between them, for example it never
        /// derives NewPoints from PreviousPoints and PointsIssued, so each read is the control's
        /// own value.
        /// </summary>
        [DispId(45)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PreviousPoints
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PreviousPoints", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PreviousPoints;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PreviousPoints", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PreviousPoints = value;
            }
        }
        
        /// <summary>
        /// PointsIssued is read and written as a plain int; a caller wanting a total across
        /// transactions has to keep it, as nothing accumulates here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(46)]
        public virtual int PointsIssued
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PointsIssued", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PointsIssued;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PointsIssued", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PointsIssued = value;
            }
        }
        
        /// <summary>
        /// PointsUndone forwards an int as given; a value of 0 is passed like any other and has no
        /// special handling in this class.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(47)]
        public virtual int PointsUndone
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PointsUndone", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PointsUndone;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PointsUndone", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PointsUndone = value;
            }
        }
        
        /// <summary>
        /// NewPoints comes from the control on each read, so it reflects the control's state at the
        /// moment of the call rather than any value computed locally.
        /// </summary>
        [DispId(48)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int NewPoints
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NewPoints", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NewPoints;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NewPoints", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NewPoints = value;
            }
        }
        
        /// <summary>
        /// An int on DispId 49, separate from the string NewPointsSymbol on DispId 9 that follows.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(49)]
        public virtual int NewPointsValue
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NewPointsValue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NewPointsValue;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NewPointsValue", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NewPointsValue = value;
            }
        }
        
        /// <summary>
        /// The string counterpart to NewPoints and NewPointsValue; the wrapper does not combine it
        /// with either number, so formatting a displayed figure is left to the caller.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual string NewPointsSymbol
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NewPointsSymbol", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NewPointsSymbol;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NewPointsSymbol", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NewPointsSymbol = value;
            }
        }
        
        /// <summary>
        /// UndoneTrxNumber on DispId 50 and UndoTrxNumber on DispId 64 are different members of the
        /// same int type; reading one says nothing about the other.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(50)]
        public virtual int UndoneTrxNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UndoneTrxNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UndoneTrxNumber;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UndoneTrxNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UndoneTrxNumber = value;
            }
        }
        
        /// <summary>
        /// FailureCode is a short; FailureDescription on DispId 10 is its separate string member,
        /// and the wrapper does not map between them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(51)]
        public virtual short FailureCode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FailureCode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FailureCode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FailureCode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FailureCode = value;
            }
        }
        
        /// <summary>
        /// The description text is passed through as returned by the control; an empty or null
        /// result is handed to the caller unchanged.
        /// </summary>
        [DispId(10)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FailureDescription
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FailureDescription", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FailureDescription;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FailureDescription", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FailureDescription = value;
            }
        }
        
        /// <summary>
        /// A short, the third operator-identifier member after OperatorID and ShiftNewOperatorID,
        /// each with its own DispId.
        /// </summary>
        [DispId(52)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short NewOperatorID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NewOperatorID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NewOperatorID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NewOperatorID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NewOperatorID = value;
            }
        }
        
        /// <summary>
        /// MessageCount is a short, so it holds at most 32767; SelectCRMMessage also takes a short
        /// index, and the wrapper does not check that index against this count.
        /// </summary>
        [DispId(53)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short MessageCount
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MessageCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MessageCount;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MessageCount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MessageCount = value;
            }
        }
        
        /// <summary>
        /// FileCount is a short like MessageCount; SelectFile and WriteFile take short indexes, and
        /// no bound against FileCount is enforced here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(54)]
        public virtual short FileCount
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FileCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileCount;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FileCount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FileCount = value;
            }
        }
        
        /// <summary>
        /// AutoRedemption (DispId 55) opens the AutoR group on DispIds 55 to 59, which mixes
        /// shorts, ints and the string AutoRVoucherSerial on DispId 11.
        /// </summary>
        [DispId(55)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short AutoRedemption
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRedemption", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoRedemption;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRedemption", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoRedemption = value;
            }
        }
        
        /// <summary>
        /// An int, so point totals beyond the short range are representable here.
        /// </summary>
        [DispId(56)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AutoRPointsUsed
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRPointsUsed", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoRPointsUsed;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRPointsUsed", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoRPointsUsed = value;
            }
        }
        
        /// <summary>
        /// The voucher serial travels as a string; the wrapper does not validate its length or
        /// characters.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual string AutoRVoucherSerial
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRVoucherSerial", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoRVoucherSerial;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRVoucherSerial", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoRVoucherSerial = value;
            }
        }
        
        /// <summary>
        /// AutoRVoucherType is a short, whereas CRMMessageVoucherType further down is an int;
        /// values taken from one and assigned to the other need a cast in that direction.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(57)]
        public virtual short AutoRVoucherType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRVoucherType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoRVoucherType;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRVoucherType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoRVoucherType = value;
            }
        }
        
        /// <summary>
        /// An int voucher value, forwarded unchanged; the wrapper applies no scaling or rounding.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(58)]
        public virtual int AutoRVoucherValue
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRVoucherValue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoRVoucherValue;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRVoucherValue", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoRVoucherValue = value;
            }
        }
        
        /// <summary>
        /// A short, the last of the AutoR group; like the others it is hidden from designer
        /// serialization.
        /// </summary>
        [DispId(59)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short AutoRAutoUse
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRAutoUse", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoRAutoUse;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRAutoUse", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoRAutoUse = value;
            }
        }
        
        /// <summary>
        /// RedemptionStatus, VoucherStatus and PointsTransferStatus take consecutive DispIds 60 to
        /// 62, all shorts, and are read live from the control each time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(60)]
        public virtual short RedemptionStatus
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RedemptionStatus", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RedemptionStatus;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RedemptionStatus", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RedemptionStatus = value;
            }
        }
        
        /// <summary>
        /// Reading VoucherStatus makes a fresh COM call; polling it in a loop therefore calls into
        /// the control on every iteration.
        /// </summary>
        [DispId(61)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short VoucherStatus
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VoucherStatus", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VoucherStatus;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VoucherStatus", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VoucherStatus = value;
            }
        }
        
        /// <summary>
        /// A short status member for the PointsTransfer group, separated by DispId from
        /// PointsTransferCardNumber, PointsTransferCardVendorID and PointsTransferPoints.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(62)]
        public virtual short PointsTransferStatus
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PointsTransferStatus", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PointsTransferStatus;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PointsTransferStatus", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PointsTransferStatus = value;
            }
        }
        
        /// <summary>
        /// The only int in the AutoRedmFail group, sitting on DispId 63 well after the rest of that
        /// group's members.
        /// </summary>
        [DispId(63)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AutoRedmFailPoints
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRedmFailPoints", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoRedmFailPoints;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRedmFailPoints", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoRedmFailPoints = value;
            }
        }
        
        /// <summary>
        /// UndoTrxNumber and UndoTrxPoints form an int pair on DispIds 64 and 65.
        /// </summary>
        [DispId(64)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int UndoTrxNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UndoTrxNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UndoTrxNumber;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UndoTrxNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UndoTrxNumber = value;
            }
        }
        
        /// <summary>
        /// An int points value; the wrapper does not compare it with PointsUndone or any other
        /// points member.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(65)]
        public virtual int UndoTrxPoints
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UndoTrxPoints", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UndoTrxPoints;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UndoTrxPoints", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UndoTrxPoints = value;
            }
        }
        
        /// <summary>
        /// HostPort is an int, unlike the short LocalPort, so it carries values above 32767; the
        /// wrapper does no port-range check.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(66)]
        public virtual int HostPort
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("HostPort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HostPort;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("HostPort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HostPort = value;
            }
        }
        
        /// <summary>
        /// ValueRedmStage, ValueRedmValue, ValueRedmStageUndone and ValueRedmValueUndone occupy
        /// DispIds 67 to 70, alternating short and int.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(67)]
        public virtual short ValueRedmStage
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueRedmStage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ValueRedmStage;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueRedmStage", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ValueRedmStage = value;
            }
        }
        
        /// <summary>
        /// An int value on DispId 68, independent from ValueRedemptionAmount on DispId 41.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(68)]
        public virtual int ValueRedmValue
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueRedmValue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ValueRedmValue;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueRedmValue", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ValueRedmValue = value;
            }
        }
        
        /// <summary>
        /// A short; the wrapper does not copy ValueRedmStage into it, each is written separately.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(69)]
        public virtual short ValueRedmStageUndone
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueRedmStageUndone", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ValueRedmStageUndone;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueRedmStageUndone", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ValueRedmStageUndone = value;
            }
        }
        
        /// <summary>
        /// An int, last of the ValueRedm group; values pass through with no sign or range check.
        /// </summary>
        [DispId(70)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ValueRedmValueUndone
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueRedmValueUndone", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ValueRedmValueUndone;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ValueRedmValueUndone", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ValueRedmValueUndone = value;
            }
        }
        
        /// <summary>
        /// CRMMessage is a string whose value the control supplies; SelectCRMMessage takes an
        /// index, but this wrapper keeps no link between that call and the text read here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual string CRMMessage
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CRMMessage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CRMMessage;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CRMMessage", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CRMMessage = value;
            }
        }
        
        /// <summary>
        /// An int type code with no interpretation in this class; CRMMessageType and
        /// CRMMessageVoucherType are adjacent int members on DispIds 71 and 72.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(71)]
        public virtual int CRMMessageType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CRMMessageType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CRMMessageType;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CRMMessageType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CRMMessageType = value;
            }
        }
        
        /// <summary>
        /// An int, unlike the short AutoRVoucherType, so the two voucher-type members accept
        /// different ranges.
        /// </summary>
        [DispId(72)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CRMMessageVoucherType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CRMMessageVoucherType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CRMMessageVoucherType;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CRMMessageVoucherType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CRMMessageVoucherType = value;
            }
        }
        
        /// <summary>
        /// A string serial on DispId 13, separate from AutoRVoucherSerial on DispId 11.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual string CRMMessageVoucherSerial
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CRMMessageVoucherSerial", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CRMMessageVoucherSerial;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CRMMessageVoucherSerial", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CRMMessageVoucherSerial = value;
            }
        }
        
        /// <summary>
        /// FileSize is an int, so sizes up to 2147483647 are representable; larger values cannot be
        /// expressed by this member.
        /// </summary>
        [DispId(73)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int FileSize
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FileSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileSize;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FileSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FileSize = value;
            }
        }
        
        /// <summary>
        /// FileID is a string on DispId 14, the highest of the string DispIds.
        /// </summary>
        [DispId(14)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FileID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FileID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FileID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FileID = value;
            }
        }
        
        /// <summary>
        /// FileType is an int on DispId 74, the highest DispId in this class.
        /// </summary>
        [DispId(74)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int FileType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FileType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileType;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FileType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FileType = value;
            }
        }
        
        /// <summary>
        /// A standard EventHandler event; as a field-like event only this class can invoke it, and
        /// it fires only through RaiseOnTransactionComplete.
        /// </summary>
        public event System.EventHandler TransactionComplete;

        /// <summary>
        /// Passes index to the control and returns its int result unchanged; the wrapper gives the
        /// result no meaning and does not check index against MessageCount.
        /// </summary>
        public virtual int SelectCRMMessage(short index)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SelectCRMMessage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // MethodInvoke is the kind reported when the guard above fails, distinguishing method
            // calls from property access.
            int result = this.ocx.SelectCRMMessage(index);
            return result;
        }

        /// <summary>
        /// Forwards a short file index; any index from -32768 to 32767 reaches the control, and its
        /// response is returned as received.
        /// </summary>
        public virtual int SelectFile(short index)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SelectFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SelectFile(index);
            return result;
        }

        /// <summary>
        /// Both arguments go to the control as they are; this wrapper performs no file I/O itself,
        /// so any file access and its outcome belong to the control and surface only as the
        /// returned int or a COM exception.
        /// </summary>
        public virtual int WriteFile(short index, string fileName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("WriteFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.WriteFile(index, fileName);
            return result;
        }

        /// <summary>
        /// No ordering among StartTransaction, the Set and Add calls, SendTransaction and
        /// EndTransaction is enforced here; each call is independent, and any sequencing rule lies
        /// with the control.
        /// </summary>
        public virtual int StartTransaction()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("StartTransaction", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The int returned by the control is passed back as is; no value is turned into an
            // exception by the wrapper.
            int result = this.ocx.StartTransaction();
            return result;
        }

        /// <summary>
        /// Guarded and forwarded like StartTransaction; calling it without a preceding
        /// StartTransaction is not prevented by this class.
        /// </summary>
        public virtual int EndTransaction()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("EndTransaction", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.EndTransaction();
            return result;
        }

        /// <summary>
        /// block is forwarded as a 16-bit value. The wrapper itself does not wait for
        /// TransactionComplete; it returns whatever the control's call returns.
        /// </summary>
        public virtual int SendTransaction(short block)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SendTransaction", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SendTransaction(block);
            return result;
        }

        /// <summary>
        /// A parameterless call; any state it depends on must already have been set through the
        /// properties above, since the wrapper passes nothing else.
        /// </summary>
        public virtual int SetLoyalty()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetLoyalty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SetLoyalty();
            return result;
        }

        /// <summary>
        /// Forwards with no arguments, like SetLoyalty; the wrapper does not record which of the
        /// two was last called.
        /// </summary>
        public virtual int SetNonLoyalty()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetNonLoyalty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SetNonLoyalty();
            return result;
        }

        /// <summary>
        /// Parameterless; any data the control needs must come from properties already written on
        /// the control.
        /// </summary>
        public virtual int SetUndo()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetUndo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SetUndo();
            return result;
        }

        /// <summary>
        /// Parameterless and guarded like the other Set methods; the int reply is returned
        /// unchanged.
        /// </summary>
        public virtual int SetBalanceRequest()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetBalanceRequest", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SetBalanceRequest();
            return result;
        }

        /// <summary>
        /// Calls straight through; the ShiftManual and operator properties are not read or passed
        /// by the wrapper here.
        /// </summary>
        public virtual int SetShiftStart()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetShiftStart", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SetShiftStart();
            return result;
        }

        /// <summary>
        /// Forwards without arguments; RedemptionItem and RedemptionQuantity are not passed by this
        /// method and must be set on the control through their properties.
        /// </summary>
        public virtual int SetRedemption()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetRedemption", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SetRedemption();
            return result;
        }

        /// <summary>
        /// Parameterless; the AutoRedmFail properties are not read here, only set separately by the
        /// caller.
        /// </summary>
        public virtual int SetAutoRedemptionFailure()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetAutoRedemptionFailure", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SetAutoRedemptionFailure();
            return result;
        }

        /// <summary>
        /// Guarded forward; the PointsTransfer property values are not bundled into this call by
        /// the wrapper.
        /// </summary>
        public virtual int SetPointsTransfer()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetPointsTransfer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SetPointsTransfer();
            return result;
        }

        /// <summary>
        /// Forwards with no arguments, independent of the ReclaimTrx properties as far as this
        /// class is concerned.
        /// </summary>
        public virtual int SetPointsReclaim()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetPointsReclaim", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SetPointsReclaim();
            return result;
        }

        /// <summary>
        /// Parameterless call; ValueRedemption properties reach the control only via their own
        /// setters.
        /// </summary>
        public virtual int SetValueRedemption()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetValueRedemption", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SetValueRedemption();
            return result;
        }

        /// <summary>
        /// Like SetValueRedemption, a bare forward; the wrapper does not check that a value
        /// redemption was set first.
        /// </summary>
        public virtual int SetValueRedemptionUndo()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetValueRedemptionUndo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SetValueRedemptionUndo();
            return result;
        }

        /// <summary>
        /// The four arguments are forwarded in order; category is a short, so callers with an int
        /// category must cast, and pricePerItem and volume go over as ints without scaling.
        /// </summary>
        public virtual int AddLinkedItem(string barcode, short category,int pricePerItem, int volume)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddLinkedItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.AddLinkedItem(barcode,category,pricePerItem,volume);
            return result;
        }

        /// <summary>
        /// tariff and valueMode are shorts while pricePerLitre and valueVolume are ints; all four
        /// are forwarded in this order, and the wrapper does no unit conversion.
        /// </summary>
        public virtual int AddFuelItem(short tariff,int pricePerLitre,int valueVolume,short valueMode)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddFuelItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.AddFuelItem(tariff, pricePerLitre, valueVolume, valueMode);
            return result;
        }

        /// <summary>
        /// Forwards tariff, pricePerItem and quantity in that order; no multiplication or total is
        /// computed here.
        /// </summary>
        public virtual int AddManualItem(short tariff, int pricePerItem,int quantity)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddManualItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.AddManualItem(tariff, pricePerItem, quantity);
            return result;
        }

        /// <summary>
        /// The five arguments go to the control in the given order; mOPType is a short and the
        /// remaining numbers are ints, with no validation or masking of pAN in this wrapper.
        /// </summary>
        public virtual int AddMethodOfPayment(short mOPType,string pAN, int value ,int cashBack,int authCode)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddMethodOfPayment", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.AddMethodOfPayment(mOPType,pAN,value,cashBack,authCode);
            return result;
        }

        /// <summary>
        /// Forwards pAN and authCode unchanged; the string is passed as given, and null is not
        /// replaced.
        /// </summary>
        public virtual int AddEFTAuthorisationInfo(string pAN, int authCode)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddEFTAuthorisationInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.AddEFTAuthorisationInfo(pAN, authCode);
            return result;
        }

        /// <summary>
        /// serial, newStatus and authorisor are forwarded in order; newStatus is a short, so larger
        /// codes must fit into 16 bits.
        /// </summary>
        public virtual int AddVoucherStatusUpdate(string serial, short newStatus,int authorisor )
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddVoucherStatusUpdate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.AddVoucherStatusUpdate(serial, newStatus, authorisor);
            return result;
        }

        /// <summary>
        /// Both serial strings are forwarded unchanged; the wrapper does not check that they
        /// differ.
        /// </summary>
        public virtual int AddVoucherAlias(string serial, string newSerial)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddVoucherAlias", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.AddVoucherAlias(serial, newSerial);
            return result;
        } 
        
        /// <summary>
        /// Both surcharge and discount are passed as given; the wrapper computes no net amount and
        /// does not reject a call that sets both.
        /// </summary>
        public virtual int AddSurchargeDiscount(string barcode, int surcharge,int discount, short reason)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddSurchargeDiscount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.AddSurchargeDiscount(barcode, surcharge, discount, reason);
            return result;
        }
        
        /// <summary>
        /// AxHost calls this to hook up events. The multicaster is given a reference to this
        /// wrapper, and ConnectionPointCookie subscribes it to the control's _DOLLTalkerEvents
        /// connection point.
        /// </summary>
        protected override void CreateSink()
        {
            // Any exception from either step is discarded by the empty catch, so a failed
            // subscription shows up only as COM events never reaching the multicaster, with cookie
            // possibly left null.
            try
            {
                this.eventMulticaster = new AxMINOLORTalkerEventMulticaster(this);
                // Reads ocx, so AttachInterfaces must already have run; if ocx is null or the
                // connection cannot be made, the constructor throws and the catch below leaves
                // cookie unset.
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(DalnoLin._DOLLTalkerEvents));
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this when the control is torn down or its sink must be released; Disconnect
        /// ends the subscription made in CreateSink.
        /// </summary>
        protected override void DetachSink()
        {
            // If cookie was never set, the resulting exception is caught here too, so detaching
            // never throws; the field is not cleared afterwards.
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this once the COM instance exists; GetOcx returns that object, and the cast
        /// result is what every member later uses.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // If GetOcx throws or the object does not provide _DOLLTalker, the exception is
            // discarded and ocx keeps its prior value, null on first attach, so every member then
            // throws InvalidActiveXStateException.
            try
            {
                this.ocx = ((DalnoLin._DOLLTalker)(this.GetOcx()));
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Internal entry point, usable from code in the same assembly, that raises
        /// TransactionComplete with sender and e passed through unchanged.
        /// </summary>
        internal void RaiseOnTransactionComplete(object sender, EventArgs e)
        {
            // With no subscribers the event field is null and the call does nothing.
            if ((this.TransactionComplete != null))
            {
                this.TransactionComplete(sender, e);
            }
        }
    }
}
