// Stands in for the store-center web server (the OSC_DC export pages and the OSCUpload folder) that 018 ImportHistory
// downloads a store's history from. Usage: StoreCenter <port> <history folder>; listens on 127.0.0.1 only.
// The history folder holds one folder per StoreId with the store's rows per table ({prefix}{table}.xml, a ROOT element
// with one element per row). GET /OSC_DC/Export{OS|BO}History.asp?StoreId=N[&BusinessDate=yyyymmdd] generates the
// history zip as the server does: one {prefix}{table}ForStoreId{N}.xml per exported table (a table without rows gives
// an empty ROOT), kept in OSCUpload and sent back; GET /OSCUpload/{name}.zip sends a zip generated before.
// /WcfServiceQuery/... (011's Query.svc) is handed on to the WCF Query stand-in whose host:port is the third argument
// (method, Content-Type, SOAPAction and body there; status, Content-Type and body back), as one store center serves both.
using System.IO.Compression;
using System.Net;
using System.Text;

if (args.Length < 3 || !int.TryParse(args[0], out int port))
{
    Console.Error.WriteLine("usage: StoreCenter <port> <history folder> <WCF Query host:port>");
    return 2;
}
string historyFolder = Path.GetFullPath(args[1]);
var wcfQuery = new HttpClient { BaseAddress = new Uri($"http://{args[2]}/") };
// The tables each export writes, in the order of the client's lists.
var exportTables = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
{
    ["OS"] = ["AccountabilitySession", "AccountabilityAudit", "AccountabilityLineItemTotal", "AccountabilityTenderTotal",
        "EmployeeAccountability", "TerminalAccountability", "Transaction", "ClericalTransaction",
        "AccCashRetainedTenderDetail", "AccTransactionTenderTotal", "AccountabilityTransactionTenderDetail",
        "ClientTransaction", "TransactionLineItem", "AccountabilityLineItem", "ClericalLineItem", "ClientAccountLineItem",
        "DiscountLineItem", "LineItemAddInfo", "LineItemAllocatedTax", "LineItemPriceOverride", "LineItemReturn",
        "LineItemSettlement", "MarkDownLineItem", "MdseLineItem", "SKULineItem", "VoidLineItem", "TransactionLineTender",
        "PaymentAuthorization", "TransactionForeignTender", "TransactionLineTenderDetail", "TransactionTenderNote",
        "TransactionTenderNumber", "TransactionTenderTrackData", "TransactionLoyalty", "TransactionTax",
        "TransactionTotal", "ClientAccountItem", "ClientAccountItemTax", "WorkSessionActivity", "SQLQueue", "StrongBox"],
    ["BO"] = ["UnknownSku", "UnknownSkuCharValue", "ReceiptNotice", "InternalReceiptNotice", "ExternalReceiptNotice",
        "ReceiptNoticeRow", "ShipmentOrder", "InternalShipmentOrder", "ShipmentOrderRow", "Receipt", "ExternalReceipt",
        "InternalReceipt", "ReceiptRow", "ReceiptRowTrackables", "Shipment", "InternalShipment", "ShipmentRow",
        "ShipmentRowTrackables", "Inventory", "InventoryBlock", "InventoryBlockSku", "LocalClient", "StoreSupplyRequest",
        "StoreSupplyRequestRow", "TransferRequest", "TransferRequestRow", "ClientEx", "RentalContract",
        "RentalContractRow", "Rental", "RentalRow", "RentalReturn", "RentalReturnRow"],
};
var uploads = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase); // the OSCUpload folder

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"StoreCenter on 127.0.0.1:{port}, history in {historyFolder}");
while (true)
{
    HttpListenerContext context = listener.GetContext();
    if (context.Request.Url!.AbsolutePath.StartsWith("/WcfServiceQuery/", StringComparison.OrdinalIgnoreCase))
    {
        _ = Forward(context); // on its own: the client's keep-alive thread may call while another call waits
        continue;
    }
    HttpListenerResponse response = context.Response;
    try
    {
        (int status, byte[] body) = Answer(context.Request.Url!);
        response.StatusCode = status;
        response.ContentType = status == 200 ? "application/x-zip-compressed" : "text/plain";
        response.ContentLength64 = body.Length;
        response.OutputStream.Write(body);
        Console.WriteLine($"GET {context.Request.Url!.PathAndQuery} -> {status}, {body.Length} bytes");
    }
    catch (Exception ex)
    {
        Console.WriteLine($"GET {context.Request.Url!.PathAndQuery} -> {ex.Message}");
    }
    finally
    {
        response.Close();
    }
}

(int, byte[]) Answer(Uri url)
{
    string[] path = url.AbsolutePath.Trim('/').Split('/');
    if (path.Length == 2 && path[0].Equals("OSCUpload", StringComparison.OrdinalIgnoreCase))
        return uploads.TryGetValue(path[1], out byte[]? zip) ? (200, zip) : NotFound($"{path[1]} is not in OSCUpload");

    if (path.Length != 2 || !path[0].Equals("OSC_DC", StringComparison.OrdinalIgnoreCase)
        || !path[1].StartsWith("Export", StringComparison.OrdinalIgnoreCase)
        || !path[1].EndsWith("History.asp", StringComparison.OrdinalIgnoreCase))
        return NotFound(url.AbsolutePath);
    string prefix = path[1]["Export".Length..^"History.asp".Length];
    var query = System.Web.HttpUtility.ParseQueryString(url.Query);
    if (!exportTables.TryGetValue(prefix, out string[]? tables))
        return NotFound(url.AbsolutePath);
    if (!int.TryParse(query["StoreId"], out int storeId))
        return (400, Encoding.UTF8.GetBytes("StoreId missing"));
    string storeFolder = Path.Combine(historyFolder, storeId.ToString());
    if (!Directory.Exists(storeFolder))
        return NotFound($"no history for store {storeId}");

    var buffer = new MemoryStream();
    using (var archive = new ZipArchive(buffer, ZipArchiveMode.Create, true))
    {
        foreach (string table in tables)
        {
            string rows = Path.Combine(storeFolder, prefix + table + ".xml");
            using Stream entry = archive.CreateEntry($"{prefix}{table}ForStoreId{storeId}.xml").Open();
            entry.Write(File.Exists(rows) ? File.ReadAllBytes(rows) : Encoding.UTF8.GetBytes("<ROOT/>"));
        }
    }
    byte[] zipBytes = buffer.ToArray();
    uploads[$"{prefix}HistoryForStoreId{storeId}.zip"] = zipBytes;
    return (200, zipBytes);
}

async Task Forward(HttpListenerContext context)
{
    HttpListenerRequest request = context.Request;
    HttpListenerResponse response = context.Response;
    try
    {
        var message = new HttpRequestMessage(new HttpMethod(request.HttpMethod), request.Url!.PathAndQuery.TrimStart('/'));
        if (request.HasEntityBody)
        {
            var body = new MemoryStream();
            await request.InputStream.CopyToAsync(body);
            message.Content = new ByteArrayContent(body.ToArray());
            if (request.ContentType != null)
                message.Content.Headers.TryAddWithoutValidation("Content-Type", request.ContentType);
        }
        if (request.Headers["SOAPAction"] is string action)
            message.Headers.TryAddWithoutValidation("SOAPAction", action);
        using HttpResponseMessage answer = await wcfQuery.SendAsync(message);
        byte[] bytes = await answer.Content.ReadAsByteArrayAsync();
        response.StatusCode = (int)answer.StatusCode;
        if (answer.Content.Headers.ContentType != null)
            response.ContentType = answer.Content.Headers.ContentType.ToString();
        response.ContentLength64 = bytes.Length;
        await response.OutputStream.WriteAsync(bytes);
        Console.WriteLine($"{request.HttpMethod} {request.Url.PathAndQuery} -> WCF Query {response.StatusCode}, {bytes.Length} bytes");
    }
    catch (Exception ex)
    {
        response.StatusCode = 502;
        Console.WriteLine($"{request.HttpMethod} {request.Url!.PathAndQuery} -> WCF Query: {ex.Message}");
    }
    finally
    {
        response.Close();
    }
}

static (int, byte[]) NotFound(string what) => (404, Encoding.UTF8.GetBytes("Not found: " + what));
