// Stands in for the MINOLORTalker loyalty ActiveX (CLSID 58B87E36-...) and for the loyalty host it talks to: the
// properties are storage; the methods keep the control's transaction state machine (StartTransaction, one mode,
// SendTransaction once, EndTransaction) with the codes of 013's RETURNCODES; SendTransaction answers balance and value
// redemption requests from a points ledger, the file named by MINOLORTALKER_LEDGER (lines "cardnumber points"), and
// raises TransactionComplete. The host must be 127.0.0.1 (HostAddress, set from the host program's appSettings);
// any other address gives OLLT_OCX_ERR_CANNOT_CONNECT_TO_HOST.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using DalnoLin;

namespace MINOLORTalkerStandIn
{
    [Guid("58B87E36-2D07-4D8D-ABD1-7F0B45264F87")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MINOLORTalkerControl : _DOLLTalker, _DOLLTalkerEvents_Event
    {
        const int Ok = 0, TransactionOpen = -1, TransactionNotOpen = -2, ModeAlreadySet = -3, ModeNotSet = -5,
            AlreadySent = -8, InvalidIndex = -9, CannotConnectToHost = 101;
        const short DataNotFound = 1, RequestInvalid = 6, FunctionDisabled = 18;

        bool open, sent;
        string mode;

        public event _DOLLTalkerEvents_TransactionCompleteEventHandler TransactionComplete;

        public short Busy { get; set; }
        public short LocalPort { get; set; }
        public string HostAddress { get; set; } = "";
        public int SiteID { get; set; }
        public short TerminalID { get; set; }
        public short OperatorID { get; set; }
        public short SchemeID { get; set; }
        public string ControlVersion { get; set; } = "";
        public string ControlProtocolVersion { get; set; } = "";
        public string CardNumber { get; set; } = "";
        public short CardVendorID { get; set; }
        public short TransactionFlag { get; set; }
        public short PanKeyFlag { get; set; }
        public int TrxNumber { get; set; }
        public string TrxDate { get; set; } = "";
        public string TrxTime { get; set; } = "";
        public short ShiftNewOperatorID { get; set; }
        public int ShiftManualUnleaded { get; set; }
        public int ShiftManualLRP { get; set; }
        public int ShiftManualDERV { get; set; }
        public short ShiftReportRequest { get; set; }
        public int RedemptionItem { get; set; }
        public short RedemptionQuantity { get; set; }
        public string AutoRedmFailVoucher { get; set; } = "";
        public short AutoRedmFailType { get; set; }
        public short AutoRedmFailCode { get; set; }
        public string PointsTransferCardNumber { get; set; } = "";
        public short PointsTransferCardVendorID { get; set; }
        public int PointsTransferPoints { get; set; }
        public int ReclaimTrxNumber { get; set; }
        public int ReclaimTrxSiteID { get; set; }
        public short ReclaimTrxTermID { get; set; }
        public int ReclaimTrxPoints { get; set; }
        public short ValueRedemptionStage { get; set; }
        public int ValueRedemptionAmount { get; set; }
        public short ValueUndoStage { get; set; }
        public int ValueUndoAmount { get; set; }
        public int ValueUndoTrxNumber { get; set; }
        public int PreviousPoints { get; set; }
        public int PointsIssued { get; set; }
        public int PointsUndone { get; set; }
        public int NewPoints { get; set; }
        public int NewPointsValue { get; set; }
        public string NewPointsSymbol { get; set; } = "";
        public int UndoneTrxNumber { get; set; }
        public short FailureCode { get; set; }
        public string FailureDescription { get; set; } = "";
        public short NewOperatorID { get; set; }
        public short MessageCount { get; set; }
        public short FileCount { get; set; }
        public short AutoRedemption { get; set; }
        public int AutoRPointsUsed { get; set; }
        public string AutoRVoucherSerial { get; set; } = "";
        public short AutoRVoucherType { get; set; }
        public int AutoRVoucherValue { get; set; }
        public short AutoRAutoUse { get; set; }
        public short RedemptionStatus { get; set; }
        public short VoucherStatus { get; set; }
        public short PointsTransferStatus { get; set; }
        public int AutoRedmFailPoints { get; set; }
        public int UndoTrxNumber { get; set; }
        public int UndoTrxPoints { get; set; }
        public int HostPort { get; set; }
        public short ValueRedmStage { get; set; }
        public int ValueRedmValue { get; set; }
        public short ValueRedmStageUndone { get; set; }
        public int ValueRedmValueUndone { get; set; }
        public string CRMMessage { get; set; } = "";
        public int CRMMessageType { get; set; }
        public int CRMMessageVoucherType { get; set; }
        public string CRMMessageVoucherSerial { get; set; } = "";
        public int FileSize { get; set; }
        public string FileID { get; set; } = "";
        public int FileType { get; set; }

        public int StartTransaction()
        {
            if (open) return TransactionOpen;
            open = true;
            sent = false;
            mode = null;
            FailureCode = 0;
            FailureDescription = "";
            PreviousPoints = NewPoints = 0;
            return Ok;
        }

        public int EndTransaction()
        {
            if (!open) return TransactionNotOpen;
            open = false;
            return Ok;
        }

        int SetMode(string name)
        {
            if (!open) return TransactionNotOpen;
            if (mode != null) return ModeAlreadySet;
            mode = name;
            return Ok;
        }

        public int SetLoyalty() => SetMode("Loyalty");
        public int SetNonLoyalty() => SetMode("NonLoyalty");
        public int SetUndo() => SetMode("Undo");
        public int SetBalanceRequest() => SetMode("BalanceRequest");
        public int SetShiftStart() => SetMode("ShiftStart");
        public int SetRedemption() => SetMode("Redemption");
        public int SetAutoRedemptionFailure() => SetMode("AutoRedemptionFailure");
        public int SetPointsTransfer() => SetMode("PointsTransfer");
        public int SetPointsReclaim() => SetMode("PointsReclaim");
        public int SetValueRedemption() => SetMode("ValueRedemption");
        public int SetValueRedemptionUndo() => SetMode("ValueRedemptionUndo");

        int AddToTransaction() => !open ? TransactionNotOpen : mode == null ? ModeNotSet : sent ? AlreadySent : Ok;

        public int AddLinkedItem(string Barcode, short Category, int PricePerItem, int Volume) => AddToTransaction();
        public int AddFuelItem(short Tariff, int PricePerLitre, int ValueVolume, short ValueMode) => AddToTransaction();
        public int AddManualItem(short Tariff, int PricePerItem, int Quantity) => AddToTransaction();
        public int AddMethodOfPayment(short MOPType, string PAN, int Value, int CashBack, int AuthCode) => AddToTransaction();
        public int AddEFTAuthorisationInfo(string PAN, int AuthCode) => AddToTransaction();
        public int AddVoucherStatusUpdate(string Serial, short NewStatus, int Authorisor) => AddToTransaction();
        public int AddVoucherAlias(string Serial, string NewSerial) => AddToTransaction();
        public int AddSurchargeDiscount(string Barcode, int Surcharge, int Discount, short Reason) => AddToTransaction();

        // The host sends no CRM messages or files (MessageCount and FileCount stay 0), so every index is out of range.
        public int SelectCRMMessage(short Index) => Index < 0 || Index >= MessageCount ? InvalidIndex : Ok;
        public int SelectFile(short Index) => Index < 0 || Index >= FileCount ? InvalidIndex : Ok;
        public int WriteFile(short Index, string FileName) => Index < 0 || Index >= FileCount ? InvalidIndex : Ok;

        public int SendTransaction(short Block)
        {
            if (!open) return TransactionNotOpen;
            if (mode == null) return ModeNotSet;
            if (sent) return AlreadySent;
            IPAddress host;
            if (!IPAddress.TryParse(HostAddress, out host) || !IPAddress.IsLoopback(host)) return CannotConnectToHost;
            sent = true;

            string ledger = Environment.GetEnvironmentVariable("MINOLORTALKER_LEDGER");
            var points = new Dictionary<string, int>();
            if (!string.IsNullOrEmpty(ledger) && File.Exists(ledger))
                foreach (string[] f in File.ReadAllLines(ledger).Select(l => l.Split(' ')).Where(f => f.Length == 2))
                    points[f[0]] = int.Parse(f[1]);

            if (mode != "BalanceRequest" && mode != "ValueRedemption")
                Fail(FunctionDisabled, "function " + mode + " is disabled on this host");
            else if (!points.ContainsKey(CardNumber))
                Fail(DataNotFound, "card not found");
            else
            {
                PreviousPoints = NewPoints = points[CardNumber];
                if (mode == "ValueRedemption")
                {
                    if (ValueRedemptionAmount < 0 || ValueRedemptionAmount > PreviousPoints)
                        Fail(RequestInvalid, "redemption of " + ValueRedemptionAmount + " points, balance " + PreviousPoints);
                    else
                    {
                        NewPoints = points[CardNumber] = PreviousPoints - ValueRedemptionAmount;
                        File.WriteAllLines(ledger, points.Select(p => p.Key + " " + p.Value));
                    }
                }
            }
            TransactionComplete?.Invoke();
            return Ok;
        }

        void Fail(short code, string description)
        {
            FailureCode = code;
            FailureDescription = description;
        }
    }
}
