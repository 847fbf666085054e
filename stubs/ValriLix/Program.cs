// Stand-in for the giftcard_6_4 gift-card service (SOAP 1.1, namespace http://www.loyaltyinabox.com/giftcard_6_4/)
// that ValriLix.LIAB (020) calls through the 021 proxy. It serves the operations LIAB calls over the cards of a CSV
// file it keeps in memory. Arguments: --port N --user NAME --password PASS --cards FILE. Listens on 127.0.0.1 only.
// Result codes (this stand-in's): 0 done, 2 wrong user or password, 3 unknown card, 4 card not active, 5 balance too
// low, 6 action not allowed, 7 amount outside the card's limits, 8 wrong PIN, 9 nothing to cancel, 10 card already
// active, 18 already cancelled, 99 cancel failed, 701 secret key refused.
using System.Globalization;
using System.Text;
using System.Xml.Linq;

var opts = new Dictionary<string, string>();
for (int i = 0; i + 1 < args.Length; i += 2) opts[args[i].TrimStart('-')] = args[i + 1];
var cards = new Dictionary<string, Card>();
foreach (var line in File.ReadAllLines(opts["cards"]).Where(l => l.Length > 0 && !l.StartsWith('#')).Skip(1))
{
    var f = line.Split(',');
    cards[f[0]] = new Card
    {
        Id = f[0], Active = f[1] == "1", Balance = long.Parse(f[2]), Pin = f[3], Brand = f[4],
        ActMin = f[5], ActMax = f[6], PurMin = f[7], PurMax = f[8],
        Purchase = f[9] == "1", Refund = f[10] == "1", Reload = f[11] == "1", Customer = f[12], SecretKey = f[13], Fail = f[14],
    };
}
var txns = new List<Txn>();
long nextTxn = 1;
var gate = new object();
XNamespace ns = "http://www.loyaltyinabox.com/giftcard_6_4/";
XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";

var builder = WebApplication.CreateBuilder();
builder.Logging.ClearProviders();
builder.WebHost.UseUrls($"http://127.0.0.1:{opts["port"]}");
var app = builder.Build();
app.MapPost("/{**path}", async (HttpContext ctx) =>
{
    var doc = XDocument.Parse(await new StreamReader(ctx.Request.Body).ReadToEndAsync());
    var op = doc.Root.Element(soap + "Body").Elements().First();
    var auth = doc.Root.Element(soap + "Header")?.Elements().FirstOrDefault(e => e.Name.LocalName == "Authenticate");
    string Val(XElement e, string name) => e?.Descendants().FirstOrDefault(d => d.Name.LocalName == name)?.Value ?? "";
    var extra = auth?.Descendants().Where(d => d.Name.LocalName == "ExtraInfo").ToDictionary(d => Val(d, "Key"), d => Val(d, "Value"))
                ?? new Dictionary<string, string>();
    string secretKey = extra.GetValueOrDefault("OK.SecretKey", "");
    string cardId = Val(op, "CardId");
    long value = long.TryParse(Val(op, "Value"), out var v) ? v : 0;
    long refPos = long.TryParse(Val(op, "RefPos"), out var r) ? r : 0;
    string opName = op.Name.LocalName;
    XElement resp;
    bool fault = false;
    lock (gate)
    {
        cards.TryGetValue(cardId, out var card);
        (int code, string text) Check()
        {
            if (Val(auth, "UserName") != opts["user"] || Val(auth, "Password") != opts["password"]) return (2, "Wrong user name or password");
            if (opName == "CancelTransactionByRefPos") return (0, "");
            if (card == null) return (3, "Unknown card");
            if (opName == "ActivateCard") return card.Active ? (10, "Card already active") : OutOf(card.ActMin, card.ActMax);
            if (!card.Active && opName != "GetCard" && opName != "GetCustomer") return (4, "Card not active");
            return (0, "");
        }
        (int, string) OutOf(string min, string max) =>
            (min != "" && value < long.Parse(min)) || (max != "" && value > long.Parse(max)) ? (7, "Amount outside the card's limits") : (0, "");
        var (code, text) = Check();
        var body = new List<object>();
        if (code == 0)
        {
            switch (opName)
            {
                case "GetCard":
                    if (!card.Active) (code, text) = (4, "Card not active");
                    body.Add(CardXml(card, "Card"));
                    body.Add(op.Elements().FirstOrDefault(e => e.Name.LocalName == "Receipt"));
                    break;
                case "GetCardActions":
                    body.Add(new XElement(ns + "Actions", new XElement(ns + "PurchaseAllowed", X(card.Purchase)),
                        new XElement(ns + "RefundAllowed", X(card.Refund)), new XElement(ns + "ReloadAllowed", X(card.Reload))));
                    break;
                case "GetCustomer":
                    var details = new XElement(ns + "Customer");
                    if (secretKey != "")
                        details.Add(new XElement(ns + "ExtraInfos", new XElement(ns + "ExtraInfo", new XElement(ns + "Key", "paymentTokenAccepted"),
                            new XElement(ns + "Value", X(secretKey == card.SecretKey)))));
                    if (card.Customer != "")
                        details.Add(new XElement(ns + "Cards", new XElement(ns + "GiftCard", new XElement(ns + "CardId", card.Customer))));
                    body.Add(details);
                    break;
                case "CancelTransactionByRefPos":
                    long toCancel = long.Parse(Val(op, "RefPosToCancel"));
                    var done = txns.Where(t => t.RefPos == toCancel && (cardId == "" || t.Card.Id == cardId)).ToList();
                    if (done.Count == 0) (code, text) = (9, "Nothing to cancel");
                    else if (done.All(t => t.Cancelled)) (code, text) = (18, "Already cancelled");
                    else if (done.Any(t => t.Card.Fail == "cancel")) (code, text) = (99, "Cancel failed");
                    else
                        foreach (var t in done.Where(t => !t.Cancelled)) { t.Card.Balance -= t.Delta; t.Card.Active = t.WasActive; t.Cancelled = true; }
                    break;
                default:
                    // ActivateCard, Purchase, Refund, Reload: a transaction that RefPos can undo.
                    long delta = opName == "Purchase" || opName == "Refund" ? -value : value;
                    if (opName == "Purchase" && secretKey != "" && secretKey != card.SecretKey) (code, text) = (701, "Secret key refused");
                    else if (opName == "Purchase" && card.Pin != "" && Val(op, "PIN") != card.Pin) (code, text) = (8, "Wrong PIN");
                    else if (opName == "Purchase" && !card.Purchase || opName == "Refund" && !card.Refund || opName == "Reload" && !card.Reload)
                        (code, text) = (6, opName + " not allowed");
                    else if (opName == "Purchase" && OutOf(card.PurMin, card.PurMax).Item1 != 0) (code, text) = (7, "Amount outside the card's limits");
                    else if (card.Balance + delta < 0) (code, text) = (5, "Balance too low");
                    if (code != 0) break;
                    long old = card.Balance;
                    txns.Add(new Txn { RefPos = refPos, Card = card, Delta = delta, WasActive = card.Active });
                    card.Balance += delta;
                    card.Active = true;
                    fault = card.Fail != "";
                    if (opName == "Purchase") body.Add(new XElement(ns + "CardId", card.Id));
                    body.AddRange(new[] { new XElement(ns + "TransactionId", nextTxn++), new XElement(ns + "CardOldBalance", old),
                        new XElement(ns + "CardNewBalance", card.Balance), new XElement(ns + "BrandName", card.Brand) });
                    if (opName == "Purchase") body.Add(op.Elements().FirstOrDefault(e => e.Name.LocalName == "Receipt"));
                    break;
            }
        }
        resp = new XElement(ns + (opName + "Response"), new XElement(ns + "ResultCode", code), new XElement(ns + "ResultDescription", text));
        if (code == 0 || opName == "GetCard") resp.Add(body);
    }
    ctx.Response.ContentType = "text/xml; charset=utf-8";
    if (fault)
    {
        ctx.Response.StatusCode = 500;
        resp = new XElement(soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", "Card system failure"));
    }
    var env = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap), new XElement(soap + "Body", resp));
    await ctx.Response.WriteAsync(env.ToString(SaveOptions.DisableFormatting), Encoding.UTF8);
});
app.Run();

string X(bool b) => b ? "true" : "false";

XElement CardXml(Card c, string name) => new XElement(ns + name,
    new XElement(ns + "CardId", c.Id), new XElement(ns + "Balance", c.Balance),
    new XElement(ns + "SecurityCodeIsRequired", X(c.Pin != "")), new XElement(ns + "SecurityCodeIsNumeric", X(c.Pin.All(char.IsDigit))),
    new XElement(ns + "BrandName", c.Brand),
    new XElement(ns + "BusinessRules", new XElement(ns + "ActivateValueMin", c.ActMin), new XElement(ns + "ActivateValueMax", c.ActMax),
        new XElement(ns + "PurchaseValueMin", c.PurMin), new XElement(ns + "PurchaseValueMax", c.PurMax)),
    new XElement(ns + "IssueTime", new DateTime(2020, 1, 1).ToString("s", CultureInfo.InvariantCulture)));

class Card
{
    public string Id, Pin, Brand, ActMin, ActMax, PurMin, PurMax, Customer, SecretKey, Fail;
    public bool Active, Purchase, Refund, Reload;
    public long Balance;
}

class Txn
{
    public long RefPos, Delta;
    public Card Card;
    public bool WasActive, Cancelled;
}
