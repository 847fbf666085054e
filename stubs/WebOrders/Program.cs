// Stand-in for the web-order SOAP 1.1 services that 022_Repository calls through its wsdl.exe proxies:
// OpenStore (GetOrdersOnHold, WebOrderStatus) and WebOrderRetour (ExportWebOrder2).
// Listens on http://127.0.0.1:<port>/ (any path); arguments: port, orders file, user, password.
// Every call must carry HTTP Basic credentials of that user (else 401 with a Basic challenge).
// The orders of every store are loaded from the orders file and kept in memory:
//  - GetOrdersOnHold(StoreXID) lists the store's orders whose Status is OnHold;
//  - WebOrderStatus(StoreXID, WebOrderRef, Status, AmountPaid) completes or cancels an order on hold of that store
//    and records the amount paid; an unknown order (or one no longer on hold) answers a SOAP fault;
//  - ExportWebOrder2(orderNO) returns the order, whatever its status; unknown answers a SOAP fault.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

if (args.Length != 4)
{
    Console.Error.WriteLine("usage: WebOrdersStub port orders.xml user password");
    return 2;
}
XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
var orders = XDocument.Load(args[1]).Root;
string credentials = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(args[2] + ":" + args[3]));

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
listener.Start();
Console.WriteLine($"web-order stand-in on 127.0.0.1:{args[0]}");
while (true)
{
    var ctx = listener.GetContext();
    var response = ctx.Response;
    if (ctx.Request.Headers["Authorization"] != credentials)
    {
        response.StatusCode = 401;
        response.AddHeader("WWW-Authenticate", "Basic realm=\"weborders\"");
        response.Close();
        continue;
    }
    XElement body;
    try
    {
        var call = XDocument.Load(ctx.Request.InputStream).Root.Element(soap + "Body").Elements().First();
        body = Handle(call);
        response.StatusCode = 200;
    }
    catch (Exception ex)
    {
        body = new XElement(soap + "Fault",
            new XElement("faultcode", "soap:" + (ex is ArgumentException ? "Client" : "Server")),
            new XElement("faultstring", ex.Message));
        response.StatusCode = 500;
    }
    var envelope = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap.NamespaceName),
        new XElement(soap + "Body", body));
    var bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting));
    response.ContentType = "text/xml; charset=utf-8";
    response.ContentLength64 = bytes.Length;
    response.OutputStream.Write(bytes);
    response.Close();
}

// The operation's element (its namespace is the service's) is answered by <NameResponse><NameResult>.
XElement Handle(XElement call)
{
    XNamespace ns = call.Name.Namespace;
    string Arg(string name) => call.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value
        ?? throw new ArgumentException($"{call.Name.LocalName}: {name} missing");
    object result;
    switch (call.Name.LocalName)
    {
        case "GetOrdersOnHold":
            string store = Arg("StoreXID");
            result = new XElement("Orders", new XAttribute("StoreXID", store),
                orders.Elements("Order").Where(o => (string)o.Attribute("StoreXID") == store && (string)o.Attribute("Status") == "OnHold"));
            break;
        case "WebOrderStatus":
            string reference = Arg("WebOrderRef");
            var order = orders.Elements("Order").FirstOrDefault(o => (string)o.Attribute("WebOrderRef") == reference
                && (string)o.Attribute("StoreXID") == Arg("StoreXID"))
                ?? throw new ArgumentException($"Unknown web order {reference} for store {Arg("StoreXID")}");
            if ((string)order.Attribute("Status") != "OnHold")
                throw new ArgumentException($"Web order {reference} is not on hold but {(string)order.Attribute("Status")}");
            string status = Arg("Status");
            if (status != "Completed" && status != "Cancelled")
                throw new ArgumentException($"Unknown status {status}");
            order.SetAttributeValue("Status", status);
            order.SetAttributeValue("AmountPaid", decimal.Parse(Arg("AmountPaid"), System.Globalization.CultureInfo.InvariantCulture));
            result = true;
            break;
        case "ExportWebOrder2":
            string number = Arg("orderNO");
            result = orders.Elements("Order").FirstOrDefault(o => (string)o.Attribute("WebOrderRef") == number)
                ?? throw new ArgumentException($"Unknown web order {number}");
            break;
        default:
            throw new ArgumentException($"Unknown operation {call.Name.LocalName}");
    }
    return new XElement(ns + (call.Name.LocalName + "Response"),
        new XElement(ns + (call.Name.LocalName + "Result"), result is bool b ? (b ? "true" : "false") : result));
}
