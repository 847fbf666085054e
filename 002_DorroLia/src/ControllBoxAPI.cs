using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;

namespace DorroLia
{
    [Guid("97ECCF20-8818-4504-A229-19BF53F9B0E3")]
    public interface IControllBoxAPI
    {

        void ClosePort();

        void SetOpenComPort(string sComPort);

        string CheckErrorMessage { get; set; }
        int CheckErrorComm { get; set; }
        int CheckErrorBox { get; set; }

        bool CheckErrorOrWarning { get; }


        string GetSIRMess { get; set; }
        string GetACKMess { get; set; }
        string GetSQMess { get; set; }
        string GetIQMess { get; set; }


        void SendStatusInformationRequest(string sMessType); // Send Status information request (SIR)

        void SendSignatureRequest(string sMessType);  //  Send Signature Request (SI)

        void SendIdentityRequest(string sMessType); // Send Identity Request (IR) 

        void SendStartReceipt(string sMessType); // Send Start Receipt (SR)

        void SendPaymentInformation(string[] saTypeAmount);
        //Send Payment Information (PI) 
        // saTypeAmount = FieldTypeAmountPI , Type;Amount  ex SEK;150,SEK;50,MC;195,CHQ;5

        void SendReceiptItem(string RowNumber,string ItemType,string QuantityType,
                              string Quantity,string TotAmount,string ProdCatNumber, string ProdDescription);
        //Send Receipt Item(RI)

        void SendReceiptExtraSum(string[] FieldsExtraSum);
        //Send Reciept Extra Sum (RX) 
       

        void SendReceiptheader(string sRecieptDate, long RecieptID, string POSID, string CashierID, 
                                string NumOfItems, string OrgNumber, string RecieptTotal,
                                string NegativeTotal, string RecieptType, string VAT1Amount1, string VAT2Amount2, string VAT3Amount3, string VAT4Amount4);
        //Send Receipt Header (RH) 
        //saField
        //4 Reciept date 
        //5 Reciept ID 
        //6 POS ID
        //7 Cashier ID
        //8 Number of items
        //9 Organisation number
        //10 Reciept total
        //11 Negative total
        //12 Reciept type
        //13 VAT rate 
        //14 VAT rate 2
        //15 VAT rate 3
        //16 VAT rate 4

    }



    [Guid("C682EADD-C8D1-491b-9313-3885474A8644")]
    public class ControllBoxAPI : IControllBoxAPI
    {

        /// <summary>
        /// Shared frame for the one-field messages (SIR, SI, IR, SR). Slot 0 is the "#!#"
        /// identifier, 1 the length, 2 the type and 4 the checksum; slot 3 is never set, so it
        /// stays null and WriteProtocol adds nothing for it.
        /// </summary>
        string [] Request = new string[10]; // En protokoll med ex MessType + Field 1 + Field 2 + Field 3 + Field 4

        string str;
        string response;
        string ACK_Response;
        string SR_Response;
        string SIR_Response;
        string Err_Response;

        string MsgTypePI = "PI";
        //      Field 4
        string typePI;
        int FieldTypeAmountPI = 4;
        string AmountPI;

        string MsgTypeRI = "RI";
        //      Field 4
        int FieldRowNumberRI = 4;
        int RowNumberRI;
        //      Field 5
        int FieldItemTypeRI = 5;
        int ItemTypeRI;
        //      Field 6
        int FieldQuantityTypeRI = 6;
        int QuantityTypeRI;
        //      Field 7
        int FieldQuantityRI = 7;
        double QuantityRI;
        //      Field 8
        int FieldProductCategoryNumberRI = 8;
        string ProductCategoryNumberRI;
        //      Field 9
        int FieldProductDescriptionRI = 9;
        string ProductDescriptionRI;
        //      Field 10
        int FieldTotalAmountForRowRI = 10;
        double TotalAmountForRowRI;

        string MsgTypeRH = "RH";
        //      Field 4
        int FieldRecieptDateRH = 4;
        DateTime RecieptDateRH;
        //      Field 5
        int FieldRecieptIDRH = 5;
        long RecieptIDRH;
        //      Field 6
        int FieldPOSIDRH = 6;
        string POSIDRH;
        //      Field 7
        int FieldCashierIDRH = 7;
        string CashierIDRH;
        //      Field 8
        int FieldNumberOfItemsRH = 8;
        double NumberOfItemsRH;
        //      Field 9
        int FieldOrganisationNumberRH = 9;
        long OrganisationNumberRH;
        //      Field 10
        int FieldRecieptTotalRH = 10; 
        double RecieptTotalRH;
        //      Field 11
        int FieldNegativeTotalRH = 11;
        double NegativeTotalRH;
        //      Field 12
        int FieldRecieptTypeRH = 12;
        string RecieptTypeRH;
        //      Field 13
        int FieldVATRateRH = 13;
        double VATRateRH;
        //      Field 14
        int FieldVATRate2RH = 14;
        double VATRate2RH;
        //      Field 15
        int FieldVATRate3RH = 15;
        double VATRate3RH;
        //      Field 16
        int FieldVATRate4RH = 16;
        double VATRate4RH;

        string MsgTypeREX = "RX";
        //      Field 4
        int FieldAmountsPerGroupRX = 4;
        string AmountsPerGroupRX;

        /// <summary>
        /// Slot indexes used both to build outgoing frames and to read replies. A reply split on
        /// '#' with empty entries removed, such as "#!#00E#ACK#..", gives ["!", "00E", "ACK", ..],
        /// so the type lands at 2 and the first data field at 3.
        /// </summary>
        int Identifier = 0;
        int Length = 1;
        int MsgType = 2;
        int Field_1 = 3;
        int Field_2 = 4;
        int Field_3 = 5;
        /// <summary>
        /// Slot of the checksum part. Each Send method sets it before use, because the field count
        /// differs per message type (4, 5, 11 or 17).
        /// </summary>
        int LRC;
        char[] separator = new char[] { '#' };

        // Respons
        string IdentityRequest_Re;
        string SignatureRequest_Re;
        string StartReciept_Re;
        string StatusInformationRequest_Re;

        SerialPort port;
        string CurrPortName;

        int ErrorComm = 0;
        int ErrorBox = 0;
        string currErrorMessage;

        /// <summary>
        /// After this, port is null. SetOpenComPort must be called again before any Send method.
        /// </summary>
        public void ClosePort()
        {
            port?.Close();
            port?.Dispose();
            port = null;
        }

        /// <summary>
        /// Clears all error state before each send. The port is opened with the last name given to
        /// SetOpenComPort, and a failure gives ErrorComm 2. The port object itself must already
        /// exist.
        /// </summary>
        public void CheckPortOpen()
        {
            try
            {
                ErrorComm = 0;
                ErrorBox = 0;
                currErrorMessage = "";
            
                if (port.IsOpen == false)
                {
                    port.BaudRate = 9600;
                    port.PortName = CurrPortName;
                    port.Open();
                }
            }
            catch (Exception ex)
            {
                ErrorComm = 2;
                currErrorMessage = ex.Message;
            }

        }


        /// <summary>
        /// Creates the port on first use at 9600 baud with the system default encoding, opens it
        /// and empties both buffers. ErrorComm 4 means creating it failed. ErrorComm 1 means
        /// opening or clearing failed, in which case the port is closed and set to null.
        /// </summary>
        public void SetOpenComPort(string sComPort)
        {
            try
            {
                ErrorComm = 0;
                CurrPortName = sComPort;
                try
                {
                    if (port == null)
                    {
                        port = new SerialPort();
                        port.BaudRate = 9600;
                        port.PortName = CurrPortName;
                        port.ReadBufferSize = 4096;
                        port.WriteBufferSize = 2048;
                        port.Encoding = Encoding.Default;
                    }
                }
                catch (Exception)
                {
                    ErrorComm = 4; //Skulle uppstå om porten redan är öppen, vi kan inte instansera ett nytt porobjekt 
                }

                if (port.IsOpen == false)
                {
                    port.Open();
                }
                if (port.IsOpen == true)
                {
                    port.DiscardInBuffer();
                    port.DiscardOutBuffer();
                }

            }
            catch (Exception ex)
            {
                ClosePort();
                ErrorComm = 1;
                currErrorMessage = ex.Message;

            }
        }


        public string CheckErrorMessage { get { return currErrorMessage; } set { currErrorMessage = value; } }
        public int CheckErrorComm { get { return ErrorComm; } set { ErrorComm = value; } }
        public int CheckErrorBox { get { return ErrorBox; } set { ErrorBox = value; } }

        /// <summary>
        /// True whenever either the link (ErrorComm) or the box (ErrorBox) reported a nonzero code.
        /// This covers errors 40/41 for no reply, 98 for an unexpected reply and the NAK codes.
        /// </summary>
        public bool CheckErrorOrWarning { get { return (ErrorComm > 0) || (ErrorBox > 0); } }

        // Metoder för att hämta senaste Respons från en förfrågan till Kassaboxen
        // t.ex: SIR - kan resultera i OK, Informational, OK Warning, etc

        public string GetSIRMess { get { return SIR_Response; }  set { SIR_Response = value; } }
        public string GetACKMess { get { return ACK_Response; }  set { ACK_Response = value; } }
        public string GetSQMess { get { return SR_Response; }    set { SR_Response = value; } }
        public string GetIQMess { get { return response; }       set { response = value; } }

       
        /*  Uppgifter som behöver kolla så att comobjektet finns initierat, om inte skall ett PC/Control box fel skickas tillbaka
         *  
         *  SENDA:
         *      Send Payment Information (PI),
         *      Send Receipt Item (RI),
         *      Send Receipt Extra Sums (RX),
         *      Send Receipt Head (RH),
         *      Send Start Receipt (SR),
         *      Send Signature Request (SI),
         *      Send Status Information Request (SIR),
         *      Send Identity Request (IR), 
         *  
         * HÄMTA MEDDELANDE:
         *      Get Last SIR Message, skall hämta senaste ack, svar eller felmeddelande
         *      Get Last Signature Request, Sierr hämta det senast mottagnas saka skickas i en SR
         *      Get Identity Request, 
         */

        public string WriteProtocol(string[] protokollDelar)  // Används för att ta fram protokollet som sedan ska skickas till boxen
        {
            string sTempProtokoll="";

            for (int i = 0; i < protokollDelar.Length; i++)
            {
                if (protokollDelar[i] != "")
                {
                    sTempProtokoll = sTempProtokoll + protokollDelar[i];
                }
            }
            return sTempProtokoll;
        }

        public void SendStatusInformationRequest(string sMessType) // Send Status Information Request Message
        {
            CheckPortOpen();

            string sRequestFrame;
            string sTmpProtokoll;
            int iTimeout = 1; // Räknare på hur länge vi ska vänta på svar ellet tilltagande timeouts (i minuter)
            
            StatusInformationRequest_Re = "";

            // The length is fixed here rather than computed. "#!#" + "00E#" + "SIR#" + "xx\r" is 3
            // + 4 + 4 + 3 = 14 = 0x0E, so this only holds for a three-letter type.
            LRC = 4;
            Request[Identifier] = "#!#";
            Request[Length] = "00E#";
            Request[MsgType] = sMessType + "#";
            Request[LRC]=""; // Kolla metoden CalcaulateLRC

            // The checksum covers everything except its own part, which is empty at this point. It
            // is then appended together with the terminating "\r".
            sTmpProtokoll = CalculateLRC(WriteProtocol(Request));
            Request[LRC] = Request[LRC] + sTmpProtokoll + "\r"; 
            sRequestFrame = WriteProtocol(Request);

            try
            {
                port.Write(sRequestFrame);

                sRequestFrame = "";

                // Kolla om vi har något svar från den senaste förfrågan         
                for (int i = 0; i < 5; i++)
                {
                    if (port.BytesToRead > 0) break;
                    System.Threading.Thread.Sleep(100);
                }
                System.Threading.Thread.Sleep(100);
                
               
                // Unlike the other Send methods, this loop also stops when nothing is buffered.
                // The reply can then stay "", and SUBResponseCheck turns that into ErrorBox 41.
                while (StatusInformationRequest_Re == "" && port.BytesToRead > 0)
                {
                    StatusInformationRequest_Re = port.ReadExisting();
                    
                    // iTimeout counts read attempts; ReadExisting does not wait. After 30 attempts
                    // with no data, ErrorBox 40 is set and the empty reply is still passed on for
                    // checking.
                    if (iTimeout == 30)
                    {
                        ErrorBox = 40;
                        currErrorMessage = "Inget svar på COM porten" ;
                        break;
                    }
                    iTimeout+=1;
                }

                SUBResponseCheck(StatusInformationRequest_Re);
              
            }
            catch (Exception ex)
            {
                // ErrorComm 5 means writing or reading the port threw an exception. The reply is
                // not checked in that case.
                ErrorComm = 5;
                currErrorMessage = ex.Message;
            }
        }

        public void SendSignatureRequest(string sMessType) // Send Signature Request Message
        {
            CheckPortOpen();

            string sRequestFrame;
            string sTmpProtokoll;
            int iTimeout = 1; // Räknare på hur länge vi ska vänta på svar ellet tilltagande timeouts (i minuter)

            SignatureRequest_Re = "";

            LRC = 4;
            Request[Identifier] = "#!#";
            // Fixed length 0x0D = 13 = 3 + 4 + "SI#" (3) + 3. This matches a two-letter type only.
            // The same holds for IR and SR below.
            Request[Length] = "00D#";
            Request[MsgType] = sMessType + "#";
            Request[LRC] = "";

            sTmpProtokoll = CalculateLRC(WriteProtocol(Request));
            Request[LRC] = Request[LRC] + sTmpProtokoll + "\r";
            sRequestFrame = WriteProtocol(Request);

            try
            {
                port.Write(sRequestFrame);

                // Kolla om vi har något svar från den senaste förfrågan   
                
                for (int i = 0; i < 5; i++)
                {
                    if (port.BytesToRead > 0) break;
                    System.Threading.Thread.Sleep(100);
                }
                 
                System.Threading.Thread.Sleep(100);

                // This loop keeps polling ReadExisting until something arrives or the attempt
                // limit is reached.
                while (SignatureRequest_Re == "")
                {
                    SignatureRequest_Re = port.ReadExisting();
                    if (SignatureRequest_Re == "") System.Threading.Thread.Sleep(100);

                    if (iTimeout == 30)
                    {
                        ErrorBox = 40;
                        currErrorMessage = "Inget svar på COM porten";
                        break;
                    }
                    iTimeout += 1;
                }
                SUBResponseCheck(SignatureRequest_Re);
            }
            catch (Exception ex)
            {
                ErrorComm = 5;
                currErrorMessage = ex.Message;
            }
        }

        public void SendIdentityRequest(string sMessType) // Send Identity Request Message
        {
            CheckPortOpen();

            string sRequestFrame;
            string sTmpProtokoll;
            int iTimeout = 1; // Räknare på hur länge vi ska vänta på svar ellet tilltagande timeouts (i minuter)

            IdentityRequest_Re = "";

            LRC = 4;
            Request[Identifier] = "#!#";
            Request[Length] = "00D#";
            Request[MsgType] = sMessType + "#";
            Request[LRC] = "";

            sTmpProtokoll = CalculateLRC(WriteProtocol(Request));
            Request[LRC] = Request[LRC] + sTmpProtokoll + "\r"; 
            sRequestFrame = WriteProtocol(Request);

            try
            {
                port.Write(sRequestFrame);

                // Kolla om vi har något svar från den senaste förfrågan  
                for (int i = 0; i < 5; i++)
                {
                    if (port.BytesToRead > 0) break;
                    System.Threading.Thread.Sleep(100);
                }

                System.Threading.Thread.Sleep(100);
                
                while (IdentityRequest_Re == "")
                {
                    IdentityRequest_Re = port.ReadExisting();
                    if (IdentityRequest_Re == "") System.Threading.Thread.Sleep(100);

                    if (iTimeout == 40)
                    {
                        ErrorBox = 40;
                        currErrorMessage = "Inget svar på COM porten";
                        break;
                    }
                    iTimeout += 1;
                }

                SUBResponseCheck(IdentityRequest_Re);
            }
            catch (Exception ex)
            {
                ErrorComm = 5;
                currErrorMessage = ex.Message;
            }
        }

        public void SendStartReceipt(string sMessType)  // Send Start Receipt Message
        {
            CheckPortOpen();

            string sRequestFrame;
            string sTmpProtokoll;
            int iTimeout = 1; // Räknare på hur länge vi ska vänta på svar ellet tilltagande timeouts (i minuter)

            StartReciept_Re = "";

            LRC=4;
            Request[Identifier] = "#!#";
            Request[Length] = "00D#";
            Request[MsgType] = sMessType + "#";
            Request[LRC] = "";

            sTmpProtokoll = CalculateLRC(WriteProtocol(Request));
            Request[LRC] = Request[LRC] + sTmpProtokoll + "\r"; 
            sRequestFrame = WriteProtocol(Request);

            try
            {
                port.Write(sRequestFrame);

                for (int i = 0; i < 5; i++)
                {
                    if (port.BytesToRead > 0) break;
                    System.Threading.Thread.Sleep(100);
                }
                System.Threading.Thread.Sleep(100);
               
                while (StartReciept_Re == "")
                {
                    StartReciept_Re = port.ReadExisting();
                    if (StartReciept_Re == "") System.Threading.Thread.Sleep(100);

                    if (iTimeout == 40)
                    {
                        ErrorBox = 40;
                        currErrorMessage = "Inget svar på COM porten";
                        break;
                    }
                    iTimeout += 1;
                }

                SUBResponseCheck(StartReciept_Re);
            }
            catch (Exception ex)
            {
                ErrorComm = 5;
                currErrorMessage = ex.Message;
            }
        }

        public void SendPaymentInformation(string [] saTypeAmount)   // Send Payment information
        {
            int i;
            string sTmpResponse = "";
            string sTmpProtokoll;
            string LRCString;

            // A local 50-slot frame hides the shared Request field, so building a variable-length
            // message never disturbs the shared frame.
            string[] Request = new string[50];
            CheckPortOpen();
            
            int iTimeout=1; // Räknare på hur länge vi ska vänta på svar ellet tilltagande timeouts (i minuter)
            
            // Layout med alla statuskoder
            // Response   Field 1    Field 2          Field 3        Field 4
            //                       Severity code    create days
            
            // 000          Often Zero       Not used      Not used
            // 001          Ok with warning  Durability    Number of days left until the
            //                                              certificate will expire.
            // 002          Ok With error    Durability    Number of days since certificate expired.
            // 003          Not OK           -             Number of days until the daily log expires
            // 004          NOT OK           -             Not used
            //              Busy

            //Severety     Severety         
            //code         description     
            //00            Informational    No error or warning conditions
            //01            Warning          Warning condition e.g. certificate will expire.x days.
            //                               Processing can continue.
            //02            Non fatal error  e.g. a Z report has not been done for more than 30
            //                               days. After current document has been completed,
            //                               processing must be ended. Processing can continue if this error condition is reset.
            //03            Fatal error      No sales can occur. In most cases the CleanCash Control Box will
            //                               not operate. In this case the cash register may enter OFFLINE mode.

                sTmpResponse = "";
                // PI frames are laid out as "#!#" + length "#" + "PI" + "#type;amount;..#" +
                // checksum "\r". The separator after the type comes from the field part, which is
                // why MsgTypePI has no '#'.
                Request[Identifier] = "#!#";
                LRC=5;
                Request[MsgType] = MsgTypePI;
                Request[FieldTypeAmountPI] = "#";
                    

                // Non-empty entries are joined with ';' after a leading '#'. Empty strings are
                // skipped. With no non-empty entries, the field becomes "##".
                for (i = 0; i < saTypeAmount.Length; i++ )
                {
                    if (saTypeAmount[i] != "")
                    {
                        if (Request[FieldTypeAmountPI] != "#")
                        {
                            Request[FieldTypeAmountPI] = Request[FieldTypeAmountPI] + ";" +  saTypeAmount[i];
                        }
                        else
                        {
                            Request[FieldTypeAmountPI] = "#" + saTypeAmount[i];
                        }
                    }
                }
                Request[FieldTypeAmountPI] = Request[FieldTypeAmountPI] + "#";
                // The length is measured without the length part, which is still null, and without
                // the checksum part. The checksum is then computed over the frame including the
                // new length.
                Request[LRC]="";
                LRCString = WriteProtocol(Request);
                Request[Length] = GetHexLength(LRCString) + "#";
                LRCString = WriteProtocol(Request);
                sTmpProtokoll = CalculateLRC(LRCString);
                Request[LRC] = Request[LRC] + sTmpProtokoll + "\r"; 
                LRCString = WriteProtocol(Request);
                
                try
                {
                    port.Write(LRCString);

                    for (i = 0; i < 5; i++)
                    {
                        if (port.BytesToRead > 0) break;
                        System.Threading.Thread.Sleep(100);
                    }

                    System.Threading.Thread.Sleep(100);

                    while (sTmpResponse == "")
                    {
                        sTmpResponse = port.ReadExisting();
                        if (sTmpResponse == "") System.Threading.Thread.Sleep(100);

                        if (iTimeout == 40)
                        {
                            ErrorBox = 40;
                            currErrorMessage = "Inget svar på COM porten";
                            break;
                        }
                        iTimeout += 1;
                    }

                    SUBResponseCheck(sTmpResponse);
                }
                catch (Exception ex)
                {
                    ErrorComm = 5;
                    currErrorMessage = ex.Message;
                }
        }

        public void SendReceiptItem(string RowNumber,string ItemType,string QuantityType,
                              string Quantity,string TotAmount,string ProdCatNumber, string ProdDescription)
        {
            int i;
            int iStep = 1;
            string sTmpResponse = "";
            string sTmpProtokoll;
            string LRCString;
            string[] Request = new string[50];

            CheckPortOpen();
            int iTimeout=1; // Räknare på hur länge vi ska vänta på svar ellet tilltagande timeouts (i minuter)
            
            sTmpResponse = "";

            iStep = 1;
            Request[Identifier] = "#!#";
            
            iStep = 2;
            LRC=11;
            Request[MsgType] = MsgTypeRI;
            
            iStep = 3;
            Request[FieldRowNumberRI] = "#" + RowNumber;
            
            iStep = 4;
            Request[FieldItemTypeRI] = "#" + ItemType;
            
            iStep = 5;
            Request[FieldQuantityTypeRI] = "#" + QuantityType;
            
            iStep = 6;
            Request[FieldQuantityRI] = "#" + Quantity ;
            
            iStep = 7;
            Request[FieldProductCategoryNumberRI] = "#" + ProdCatNumber  ;
            
            iStep = 8;
            Request[FieldProductDescriptionRI] = "#" + ProdDescription ;
            
            iStep = 9;
            Request[FieldTotalAmountForRowRI] = "#"+ TotAmount;
            
            iStep = 10;
            // The trailing '#' closes the last field. It is measured by GetHexLength and included
            // in the checksum, and the checksum digits follow it directly.
            Request[LRC] = "#"; // Måste initieras med # för att LRC ska räknas ut rätt
            
            LRCString = WriteProtocol(Request);
            
            iStep = 11;
            // Here the frame measured includes the '#' in the checksum part. Its "xx\r" is counted
            // by GetHexLength, so the total still matches the final frame.
            Request[Length] = GetHexLength(LRCString) + "#";
            
            iStep = 12;
            LRCString = WriteProtocol(Request);
            
            iStep = 13;
            sTmpProtokoll = CalculateLRC(LRCString);

            iStep = 14;
            Request[LRC] = Request[LRC] + sTmpProtokoll + "\r"; 
                
            iStep = 15;
            LRCString = WriteProtocol(Request);
                
            iStep = 16;
            try
            {
                port.Write(LRCString);

                for (i = 0; i < 5; i++)
                {
                    if (port.BytesToRead > 0) break;
                    System.Threading.Thread.Sleep(100);
                }
                System.Threading.Thread.Sleep(100);

                while (sTmpResponse == "")
                {
                    sTmpResponse = port.ReadExisting();
                    if (sTmpResponse == "") System.Threading.Thread.Sleep(100);

                    if (iTimeout == 40)
                    {
                        ErrorBox = 40;
                        currErrorMessage = "Inget svar på COM porten";
                        break;
                    }
                    iTimeout += 1;
                }
                SUBResponseCheck(sTmpResponse);
            }
            catch (Exception ex)
            {
                ErrorComm = 5;
                // iStep records how far building got, so a failure message shows the step reached.
                currErrorMessage = ex.Message + "iStep = " + iStep.ToString();
            }
        }

        public void SendReceiptExtraSum(string[] FieldsExtraSum)
        {
            int i;
            string sTmpResponse = "";
            string sTmpProtokoll;
            string LRCString;

            string [] Request = new string[50];
            
            CheckPortOpen();
            
            int iTimeout=1; // Räknare på hur länge vi ska vänta på svar ellet tilltagande timeouts (i minuter)
            
                sTmpResponse = "";
                Request[Identifier] = "#!#";
                LRC=5;
                Request[MsgType] = MsgTypeREX;
                Request[FieldAmountsPerGroupRX] = "#";
                    

                for (i = 0; i < FieldsExtraSum.Length; i++)
                {
                    if (FieldsExtraSum[i] != "")
                    {
                        if (Request[FieldAmountsPerGroupRX] != "#")
                        {
                            Request[FieldAmountsPerGroupRX] = Request[FieldAmountsPerGroupRX] + ";" + FieldsExtraSum[i];
                        }
                        else
                        {
                            Request[FieldAmountsPerGroupRX] = "#" + FieldsExtraSum[i];
                        }
                    }
                }
                Request[FieldAmountsPerGroupRX] = Request[FieldAmountsPerGroupRX] + "#";
                // The frame sent ends "..#xx\r": the field's own closing '#' stands in front of the
                // checksum, so the checksum part starts empty, as in PI.
                Request[LRC] = "";
                LRCString = WriteProtocol(Request);
                Request[Length] = GetHexLength(LRCString) + "#";
                LRCString = WriteProtocol(Request);
                sTmpProtokoll = CalculateLRC(LRCString);
                Request[LRC] = "";
                Request[LRC] = Request[LRC] + sTmpProtokoll + "\r";
                LRCString = WriteProtocol(Request);
                
                try
                {
                    port.Write(LRCString);

                    for (i = 0; i < 5; i++)
                    {
                        if (port.BytesToRead > 0) break;
                        System.Threading.Thread.Sleep(100);
                    }
                    System.Threading.Thread.Sleep(100);

                    while (sTmpResponse == "")
                    {
                        sTmpResponse = port.ReadExisting();
                        if (sTmpResponse == "") System.Threading.Thread.Sleep(100);
                        if (iTimeout == 40)
                        {
                            ErrorBox = 40;
                            currErrorMessage = "Inget svar på COM porten";
                            break;
                        }
                        iTimeout += 1;
                    }
                    SUBResponseCheck(sTmpResponse);
                }
                catch (Exception ex)
                {
                    ErrorComm = 5;
                    currErrorMessage = ex.Message;
                }
        }

        public void SendReceiptheader(string sRecieptDate, long RecieptID, string POSID, string CashierID, 
                                string NumOfItems, string OrgNumber, string RecieptTotal,
                                string NegativeTotal, string RecieptType, string VAT1Amount1, string VAT2Amount2, string VAT3Amount3,string VAT4Amount4)
        {
            int i;
            string sTmpResponse;
            string sTmpProtokoll2;
            string LRCString="";

            string[] Request = new string[50];
            
            CheckPortOpen();
            
            int iTimeout=1; // Räknare på hur länge vi ska vänta på svar ellet tilltagande timeouts (i minuter)

            int iStep=1;
            sTmpResponse="";

            iStep=1;
                Request[Identifier] = "#!#";
            iStep=2;
            LRC=17;
                Request[MsgType] = MsgTypeRH;
            iStep=3;
                Request[FieldRecieptDateRH] = "#" +  sRecieptDate ;
            iStep=4;
                Request[FieldRecieptIDRH] = "#" +  RecieptID.ToString();
            iStep=5;
                Request[FieldPOSIDRH] = "#" +  POSID.ToString() ;
            iStep=6;
                Request[FieldCashierIDRH] = "#" + CashierID  ;
            iStep=7;
                Request[FieldNumberOfItemsRH] = "#" + NumOfItems  ;
            iStep=8;
                Request[FieldOrganisationNumberRH] = "#" + OrgNumber ;
            iStep=9;
                Request[FieldRecieptTotalRH] = "#" + RecieptTotal;
            iStep=10;
                Request[FieldNegativeTotalRH] = "#" + NegativeTotal;
            iStep=11;
                Request[FieldRecieptTypeRH] = "#" + RecieptType   ;
            iStep=12;
                Request[FieldVATRateRH] = "#" + VAT1Amount1  ;
            iStep=13;
                // An empty VAT 2–4 argument leaves its slot null, so that field and its '#' are
                // left out of the frame entirely. This shortens both the length and the checksum
                // input.
                if (VAT2Amount2 != "")
                {
                    Request[FieldVATRate2RH] = "#" + VAT2Amount2;
                    iStep = 14;
                }
                if (VAT3Amount3 != "")
                {
                    Request[FieldVATRate3RH] = "#" + VAT3Amount3;
                    iStep = 15;
                }
                if (VAT4Amount4 != "")
                {
                    Request[FieldVATRate4RH] = "#" + VAT4Amount4;
                    iStep = 16;
                }
                Request[LRC] = "#"; // Måste initieras med # för att LRC ska räknas ut rätt
                iStep = 17;
                LRCString = WriteProtocol(Request);
                iStep = 18;
                Request[Length] = GetHexLength(LRCString) + "#";
                iStep = 19;
                LRCString = WriteProtocol(Request);
                iStep = 20;
                sTmpProtokoll2 = CalculateLRC(LRCString);
                iStep=21;
                Request[LRC] = Request[LRC] + sTmpProtokoll2 + "\r";
                iStep=22;
                LRCString = WriteProtocol(Request);
                iStep=23;
                try
                {
                    port.Write(LRCString);

                    for (i = 0; i < 5; i++)
                    {
                        if (port.BytesToRead > 0) break;
                        System.Threading.Thread.Sleep(100);
                    }
                    System.Threading.Thread.Sleep(100);

                    while (sTmpResponse == "")
                    {
                        sTmpResponse = port.ReadExisting();
                        if (sTmpResponse == "") System.Threading.Thread.Sleep(100);
                        // Inside the read loop, iStep is reused to record the number of read
                        // attempts made.
                        iStep = iTimeout;
                        if (iTimeout == 40)
                        {
                            ErrorBox = 40;
                            currErrorMessage = "Inget svar på COM porten";
                            break;
                        }
                        iTimeout += 1;
                    }

                    SUBResponseCheck(sTmpResponse);
                }
                catch (Exception ex)
                {
                    ErrorComm = 5;
                    currErrorMessage = ex.Message + " istep  " + iStep.ToString();

                }
        }

        public string CalculateLRC(string sMess)
        {
            // Byte variable for storing the calculated value. Only single byte has to be
            // stored for the LRC. This variable will be eorring previous value with new
            // characters.
            byte lrc = 0x00;


            // The bytes the port sends: it writes with Encoding.Default.
            byte[] aCommand = Encoding.Default.GetBytes(sMess);
            int i;
            string sLRC = "";


            // First loop is for calculating the LRC.
            for (i = 0; i < aCommand.Length; i++)
            {
                // This is the actual logic. Eorring the aCommand[i] character with previous value
                // old value stored in variable LRC.
                lrc ^= (byte)(aCommand[i] & 0xFF);
            }

            string stemp = lrc.ToString("X2");

            if (stemp.Length == 1)
            {
                sLRC = "0"; // Lägger till 0 om bara 1 siffra i LRC
            }

            return sLRC + stemp;
        }

        /// <summary>
        /// Returns the length part as three hex digits. The frame passed in has no length part and
        /// no checksum part. Adding 3, then 4, counts the length part ("0xx#") and the checksum
        /// part ("xx\r"). For example, 30 characters give 37 = 0x25, so "025" is returned.
        /// </summary>
        public string GetHexLength(string sProtokoll)
        {
            int iTotalLenght, iAdd;
            string sAdd;
            string sReturn = "";

            iTotalLenght = Encoding.Default.GetByteCount(sProtokoll);
            sAdd = "";
            iAdd = 3;
            
            // Only this pre-sum decides the padding. The final value is 4 higher, which is why a
            // 4-character result is trimmed back to 3 below.
            iTotalLenght = iTotalLenght + iAdd;

            // Hämta Hela längden
            string stemp = iTotalLenght.ToString("X2");

            // Just nu max upp till 3F längd, fyll i extra noll
            if (stemp.Length == 1)
            {
                sAdd = "00";
            }

            // När förra längden blir 3F eller högre behöver vi fylla i med flera noll, 0040 t.ex
            if (stemp.Length == 2)
            {
                sAdd = "0";
            }

            // Hämta längd med alla controil tecken inräknat 0019, 003C, etc
            stemp = (iTotalLenght + 4).ToString("X2");

            // Slå samman längden med ev fyllning
            sReturn = sAdd + stemp;

            // När längden blir 100 eller högre skall första nollan bort
            if (sReturn.Length == 4)
            {
                sReturn = sReturn.Remove(0, 1);
            }
            return sReturn;
        }

        public string CheckNAKMessage(string[] protokollDelat)
        {
            //0 = ID
            //1 = Length
            //2 = Proto type
            //3 = Felmeddelande
            //4 = LRC

            string sReturn;

            // Field_1 holds the three-digit NAK code. ErrorBox takes the same number (1–8), and
            // any other code gives 99.
            switch (protokollDelat[Field_1])
            {
                case "001":
                    ErrorBox = 1;
                    sReturn = "Invalid LRC";
                    break;
                case "002":
                    ErrorBox = 2;
                    sReturn = "Unknown message type" ;
                    break;
                case "003":
                    ErrorBox = 3;
                    sReturn = "Invalid data/parameter" ;
                    break;
                case "004":
                    ErrorBox = 4;
                    sReturn = "Invalid sequense";
                    break;
                case "005":
                    ErrorBox = 5;
                    sReturn = "Deprecated (005)";
                    break;
                case "006":
                    ErrorBox = 6;
                    sReturn = "CleanCash not operational" ;
                    break;
                case "007":
                    ErrorBox = 7;
                    sReturn ="Invalid POS ID";
                    break;
                case "008":
                    ErrorBox = 8;
                    sReturn ="Internal error";
                    break;
                default:
                    ErrorBox = 99;
                    sReturn="Unknown Error: number = " + protokollDelat[Field_1];
                    break;
            }
            // Om Errorcommm är 0 betyder det att kommunikationen är felfri men att det finns ett svar i Controll Boxen som inte är; 
            // 'OK'. Felsökning genom att kolla med Severity på TRIM och kolla med hjälp av SIR vilka felmeddelanden som finns lagrade 
            // på kassaboxen.
            return sReturn;
        }

        public string SignatureRequest_Response_SignatureCode(string[] protokollDelat)
        {
            return protokollDelat[Field_1];
        }

        public string IdentityRequest_Response_ManufacturingIDCode(string[] ProtokollDelat)
        {
            return ProtokollDelat[Field_1];
        }

        public string IdentityRequest_Response_SignatureCode(string[] ProtokollDelat)
        {
            return ProtokollDelat[Field_2];
        }

        public string IdentityRequest_Response_FirmwareVersionNumber(string[] ProtokollDelat)
        {
            return ProtokollDelat[Field_3];
        }

        public string SignatureRequest_Response(string[] ProtokollDelat)
        {
            return ProtokollDelat[Field_1];
        }

        /// <summary>
        /// Field_1 is the status digit 0–4. For statuses 1–3, the first two characters of Field_2
        /// are the severity code, so Field_2 must then be at least 2 characters long.
        /// </summary>
        public string StatusInformationRequest_Response(string[] ProtokollDelat)
        {
            bool bInfo = false, bWarning = false, bError = false;
            string sReturn;

            switch (ProtokollDelat[Field_1])
            {
                case "0":
                    sReturn = "OK";
                    break;
                case "1":
                    sReturn = "OK, ";
                    bInfo = true;
                    break;
                case "2":
                    sReturn = "OK, ";
                    bWarning = true;
                    break;
                case "3":
                    sReturn = "ERROR, ";
                    bError = true;
                    break;
                case "4":
                    sReturn = "BUSY";
                    break;
                default:
                    sReturn = "UNKNOWN:" + ProtokollDelat[Field_1];
                    break;
            }

            if (bInfo || bWarning || bError)
            {
                switch (ProtokollDelat[Field_2].Substring(0, 2))
                {
                    case "00":
                        sReturn = sReturn + "Severity = Informational";
                        break;
                    case "01":
                        sReturn = sReturn + "Severity = Warning";
                        break;
                    case "02":
                        sReturn = sReturn + "Severity = Non fatal error";
                        break;
                    case "03":
                        sReturn = sReturn + "Severity = Fatal error";
                        break;
                    default:
                        sReturn = sReturn + ProtokollDelat[Field_2].Substring(0, 2);
                        break;
                }
            } 
            return sReturn;
        }

        /// <summary>
        /// Parses a reply and fills exactly one of the response strings, according to the reply
        /// type. All four are cleared first, so after any call the getters for the other types
        /// return "". ErrorBox becomes 0 unless the reply is NAK, unknown or empty.
        /// </summary>
        public void SUBResponseCheck(string protokoll)
        {
            response = "";
            ACK_Response = "";
            SR_Response = "";
            SIR_Response = "";


            // An empty reply means nothing was read, which gives ErrorBox 41. Splitting it would
            // also leave no type slot to index.
            if (protokoll == "")
            {
                ErrorBox = 41; // Ingen kontakt
                currErrorMessage = "Ingen kontakt";
                return;
            }

            string[] protokollDelat = protokoll.Split(separator, System.StringSplitOptions.RemoveEmptyEntries);

            ErrorBox = 0; // Initierar med felfritt

            // Indexing slot 2 assumes the reply has at least three '#'-separated parts.
            switch (protokollDelat[MsgType])
            {
                case "ACK":
                    ACK_Response = "OK";
                    break;
                case "IR":
                    response = "MANID:" + IdentityRequest_Response_ManufacturingIDCode(protokollDelat);
                    response = response + " SIGCODE:" + IdentityRequest_Response_SignatureCode(protokollDelat);
                    response = response + " VERSION:" + IdentityRequest_Response_FirmwareVersionNumber(protokollDelat);
                    break;
                case "SR": // Signatur begäran svarar nu med ett felmeddelande - 30 okt 2015
                    SR_Response = SignatureRequest_Response_SignatureCode(protokollDelat);
                    break;
                case "SIR":
                    SIR_Response = StatusInformationRequest_Response(protokollDelat);
                    break;
                case "NAK":
                    currErrorMessage = CheckNAKMessage(protokollDelat);
                    break;
                default: // Om Errorcommm är 0 betyder det att kommunikationen är felfri men att det finns ett svar i Controll Boxen som inte är; 
                    // 'OK'. Felsökning genom att kolla med Severity på TRIM och kolla med hjälp av SIR vilka felmeddelanden som finns lagrade 
                    // på kassaboxen.
                    ErrorBox = 98;
                    currErrorMessage = "Felaktigt svar";
                    break;
            }

            if (ACK_Response != "")
            {
                GetACKMess = ACK_Response;
            }
            if (response != "")
            {
                GetIQMess = response;
            }
            if (SR_Response != "")        { GetSQMess = SR_Response; }
            if (SIR_Response != "") 
            {
                GetSIRMess = SIR_Response ;
            }
        }
    }
}
