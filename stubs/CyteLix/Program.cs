// Stand-in for the CyteLix web service that 008_CyteLix (CyteLix.PostData) posts JSON to.
// Listens on http://127.0.0.1:<port>/ (port from the command line). Each customer is a line
// "key;company;username;password;secret" of the accounts file; the request's prf_cust_key names the customer and
// its Authorization must be "CYTELIX <lower-case MD5 of company+username+password+secret>", else 401.
// A valid request with a JSON body is answered 200 with the customer's company and the JSON it sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

if (args.Length != 2)
{
    Console.Error.WriteLine("usage: CyteLixStub port accounts-file");
    return 2;
}
var accounts = File.ReadAllLines(args[1])
    .Where(l => l.Trim().Length > 0 && !l.StartsWith("#"))
    .Select(l => l.Split(';'))
    .ToDictionary(f => f[0], f => f);

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
listener.Start();
Console.WriteLine($"CyteLix stand-in on 127.0.0.1:{args[0]}");
while (true)
{
    var ctx = listener.GetContext();
    int status;
    string answer;
    try
    {
        (status, answer) = Handle(ctx.Request);
    }
    catch (Exception ex)
    {
        (status, answer) = (500, JsonSerializer.Serialize(new { error = ex.Message }));
    }
    var bytes = Encoding.UTF8.GetBytes(answer);
    ctx.Response.StatusCode = status;
    ctx.Response.ContentType = "application/json";
    ctx.Response.ContentLength64 = bytes.Length;
    ctx.Response.OutputStream.Write(bytes);
    ctx.Response.Close();
}

(int, string) Handle(HttpListenerRequest request)
{
    if (request.HttpMethod != "POST")
        return (405, JsonSerializer.Serialize(new { error = "POST only" }));
    string key = request.Headers["prf_cust_key"] ?? "";
    if (!accounts.TryGetValue(key, out var account))
        return (401, JsonSerializer.Serialize(new { error = "unknown customer key" }));
    string expected = "CYTELIX " + Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(account[1] + account[2] + account[3] + account[4])));
    if (request.Headers["Authorization"] != expected)
        return (401, JsonSerializer.Serialize(new { error = "authorization refused" }));
    string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
    JsonNode posted;
    try
    {
        posted = JsonNode.Parse(body);
    }
    catch (JsonException ex)
    {
        return (400, JsonSerializer.Serialize(new { error = "invalid JSON: " + ex.Message }));
    }
    var answer = new JsonObject { ["status"] = "accepted", ["company"] = account[1], ["received"] = posted };
    return (200, answer.ToJsonString());
}
