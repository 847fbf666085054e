// Stand-in for the OBDAVIO point-of-sale gift-card service (SOAP 1.1 over HTTPS; actions
// http://ws.obdavio-cms.nl/wsdl/pointofsale/<Op>) that SolviNor.OBDAVIOCardClass1 (023, WCF client) and GiftCardLib.Class1
// (019, through 023's ASMX client) call: CardInfo, Check, Withdraw, Refill, Rollback, Activate over the cards of a CSV file
// it keeps in memory. Each request's Authentication header (read by local name) must carry the SHA-1 that the client
// makes of the call's fields and the merchant's key; a merchant given with an empty key (the older contract of 019)
// signs nothing. Answers come in the request's wrapper namespace, Card's fields in the card namespace.
// Arguments: --port N (repeatable) --cert PFX --merchants M=KEY,M2= --cards FILE. Listens on 127.0.0.1 only.
// Status codes (this stand-in's): 0 done, 101 wrong hash, 201 credit too low, 202 amount outside the card's limits,
// 203 no transactions or refills left, 301 card in the wrong state, 501 unknown card, 502 unknown original request.
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

// Handles every HTTPS POST, whatever its path, as one SOAP call: the first element of the Body
// names the operation, and the signed fields are read by local name from the header and the body.
// The merchant, hash and card are checked and the operation is applied under one lock, which all
// requests share and which guards both the card table and the undo table. A successful Activate,
// Withdraw or Refill keeps a copy of the card keyed by its RequestID; a Rollback for that card
// restores the copy and drops the entry, so repeating the Rollback gets 502. The card file is only
// read, once at start.
var ports = new List<int>();
var opts = new Dictionary<string, string>();
for (int i = 0; i + 1 < args.Length; i += 2)
    if (args[i] == "--port") ports.Add(int.Parse(args[i + 1])); else opts[args[i].TrimStart('-')] = args[i + 1];
var merchants = opts["merchants"].Split(',').Select(m => m.Split('=')).ToDictionary(m => m[0], m => m[1]);
var cards = new Dictionary<string, Card>();
foreach (var line in File.ReadAllLines(opts["cards"]).Where(l => l.Length > 0 && !l.StartsWith('#')).Skip(1))
{
    var f = line.Split(',');
    long? N(string s) => s == "" ? null : long.Parse(s);
    cards[f[0]] = new Card
    {
        Number = f[0], Status = f[1], Credit = N(f[2]), Initial = N(f[3]), Min = N(f[4]), Max = N(f[5]),
        Transactions = (int?)N(f[6]), Refills = (int?)N(f[7]), Expire = DateTime.Parse(f[8], CultureInfo.InvariantCulture),
    };
}
var done = new Dictionary<string, Undo>();
var gate = new object();
XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
XNamespace cardNs = "http://ws.cardservice.example/wsdl/pointofsale";

var builder = WebApplication.CreateBuilder();
builder.Logging.ClearProviders();
builder.WebHost.ConfigureKestrel(k =>
{
    foreach (int port in ports) k.Listen(IPAddress.Loopback, port, l => l.UseHttps(opts["cert"], ""));
});
var app = builder.Build();
app.MapPost("/{**path}", async (HttpContext ctx) =>
{
    var doc = XDocument.Parse(await new StreamReader(ctx.Request.Body).ReadToEndAsync());
    var op = doc.Root.Element(soap + "Body").Elements().First();
    var auth = doc.Root.Element(soap + "Header")?.Elements().FirstOrDefault(e => e.Name.LocalName == "Authentication");
    string Val(XElement e, string name) => e?.Descendants().FirstOrDefault(d => d.Name.LocalName == name)?.Value ?? "";
    XNamespace w = op.Name.Namespace;
    string opName = op.Name.LocalName, requestId = Val(op, "RequestID"), number = Val(op, "Cardnumber");
    long amount = long.TryParse(Val(op.Elements().FirstOrDefault(e => e.Name.LocalName == "Value"), "Amount"), out var a) ? a : 0;
    string currency = Val(op.Elements().FirstOrDefault(e => e.Name.LocalName == "Value"), "Currency");
    string credit = Val(op, "Creditcard") == "true" ? "True" : "False";
    string merchant = Val(auth, "MerchantID");
    string fields = merchant + Val(auth, "DeviceID") + Val(auth, "OperatorID") + requestId + number + Val(op, "VerificationCode") + opName switch
    {
        "Withdraw" => currency + amount + Val(op, "Receiptnumber"),
        "Refill" or "Activate" => currency + amount + Val(op, "Receiptnumber") + credit,
        "Rollback" => Val(op, "OriginalRequestID") + Val(op, "Comment"),
        _ => "",
    };
    string result = "Success", remark = "";
    int status = 0;
    Card card;
    lock (gate)
    {
        cards.TryGetValue(number, out card);
        void Fail(string r, int s, string text) { result = r; status = s; remark = text; }
        if (!merchants.TryGetValue(merchant, out var key)) Fail("AccessError", 101, "Unknown merchant");
        else if (key != "" && !string.Equals(Val(auth, "Hash"), Sha1(fields + key), StringComparison.OrdinalIgnoreCase)) Fail("AccessError", 101, "Wrong hash");
        else if (card == null) Fail("ClientError", 501, "Unknown card");
        else
        {
            var before = card.Copy();
            switch (opName)
            {
                case "CardInfo":
                    break;
                case "Check":
                    if (card.Status != "Active") Fail("StatusError", 301, "Card is " + card.Status);
                    else if (amount > (card.Credit ?? 0)) Fail("CreditError", 201, "Credit too low");
                    break;
                case "Activate":
                    if (card.Status != "Registered") Fail("StatusError", 301, "Card is " + card.Status);
                    else if (amount < card.Min || amount > card.Max) Fail("CreditError", 202, "Amount outside the card's limits");
                    else { card.Status = "Active"; card.Credit = card.Initial = amount; }
                    break;
                case "Withdraw":
                    if (card.Status != "Active") Fail("StatusError", 301, "Card is " + card.Status);
                    else if (amount > (card.Credit ?? 0)) Fail("CreditError", 201, "Credit too low");
                    else if (card.Transactions <= 0) Fail("CreditError", 203, "No transactions left");
                    else { card.Credit -= amount; card.Transactions--; }
                    break;
                case "Refill":
                    if (card.Status != "Active") Fail("StatusError", 301, "Card is " + card.Status);
                    else if ((card.Credit ?? 0) + amount > card.Max) Fail("CreditError", 202, "Amount outside the card's limits");
                    else if (card.Refills <= 0) Fail("CreditError", 203, "No refills left");
                    else { card.Credit += amount; card.Refills--; }
                    break;
                case "Rollback":
                    if (!done.TryGetValue(Val(op, "OriginalRequestID"), out var undo) || undo.Card != card) Fail("ClientError", 502, "Unknown original request");
                    else { undo.Card.Restore(undo.Before); done.Remove(Val(op, "OriginalRequestID")); }
                    break;
                default:
                    Fail("ClientError", 500, "Unknown operation " + opName);
                    break;
            }
            if (result == "Success" && opName is "Activate" or "Withdraw" or "Refill") done[requestId] = new Undo { Card = card, Before = before };
        }
    }
    if (result == "AccessError") card = null;
    var resp = new XElement(w + (opName + "Response"), new XElement(w + "RequestID", requestId), new XElement(w + "Result", result),
        new XElement(w + "Status", status), new XElement(w + "Remark", remark));
    if (opName != "Check")
        resp.Add(card == null ? new XElement(w + "Card", new XAttribute(xsi + "nil", "true")) : new XElement(w + "Card",
            new XElement(cardNs + "CardNumber", card.Number), new XElement(cardNs + "CardStatus", card.Status), new XElement(cardNs + "Currency", "EUR"),
            Nullable("Credit", card.Credit), Nullable("InitialValue", card.Initial), Nullable("MinValue", card.Min), Nullable("MaxValue", card.Max),
            Nullable("TransactionsRemaining", card.Transactions), Nullable("RefillsRemaining", card.Refills),
            new XElement(cardNs + "ExpireDate", card.Expire.ToString("s", CultureInfo.InvariantCulture))));
    var env = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap), new XAttribute(XNamespace.Xmlns + "xsi", xsi),
        new XElement(soap + "Body", resp));
    ctx.Response.ContentType = "text/xml; charset=utf-8";
    await ctx.Response.WriteAsync(env.ToString(SaveOptions.DisableFormatting), Encoding.UTF8);
});
app.Run();

XElement Nullable(string name, long? v) => v == null ? new XElement(cardNs + name, new XAttribute(xsi + "nil", "true")) : new XElement(cardNs + name, v);

string Sha1(string s) => Convert.ToHexString(SHA1.HashData(Encoding.ASCII.GetBytes(s)));

class Card
{
    public string Number, Status;
    public long? Credit, Initial, Min, Max;
    public int? Transactions, Refills;
    public DateTime Expire;
    public Card Copy() => (Card)MemberwiseClone();
    public void Restore(Card c) { Status = c.Status; Credit = c.Credit; Initial = c.Initial; Transactions = c.Transactions; Refills = c.Refills; }
}

class Undo
{
    public Card Card, Before;
}
