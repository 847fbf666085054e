/*
 * Checks ClassRep's web-order calls against the service at WEBORDERS_PORT. OnHold parses the XML
 * for a store's on-hold orders into their WebOrderRef attributes. One test completes the first
 * on-hold order and expects it to leave the list while the others keep their order. The other
 * sends an unknown reference and expects false and a line in the status log.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Repository;
using Xunit;

namespace Tests
{
    /// <summary>
    /// IClassRep (022) against the web-order stand-in (stubs/WebOrders, orders from stubs/WebOrders/orders.xml).
    /// </summary>
    public class RepositoryTests
    {
        static string Url => $"http://127.0.0.1:{Environment.GetEnvironmentVariable("WEBORDERS_PORT")}/OpenStore.asmx";
        static string User => Environment.GetEnvironmentVariable("WEBORDERS_USER");
        static string Password => Environment.GetEnvironmentVariable("WEBORDERS_PASSWORD");

        /// <summary>
        /// Every call passes the same terminal, user, password and URL; only the store changes.
        /// </summary>
        static string[] OnHold(IClassRep rep, string store) =>
            XElement.Parse(rep.GetOrdersOnHold("POS", "Demo Retail", store, "T01", User, Password, Url))
                .Elements("Order").Select(o => (string)o.Attribute("WebOrderRef")).ToArray();

        [Fact]
        public void CompletedOrderLeavesTheStoresOrdersOnHold()
        {
            IClassRep rep = new ClassRep();
            string[] before = OnHold(rep, "S042");
            Assert.NotEmpty(before);
            Assert.DoesNotContain("WO-0999", before);     // completed already
            Assert.DoesNotContain("WO-2001", before);     // another store's

            Assert.True(rep.WebOrderStatus("POS", "Demo Retail", "S042", "T01", before[0], 1, 24.5, User, Password, Url));

            string[] after = OnHold(rep, "S042");
            // Skip(1) checks that exactly the completed order left and that the rest kept their
            // order.
            Assert.Equal(before.Skip(1), after);
            Assert.Contains("Status=\"Completed\"", rep.GetWebOrder(before[0], Url, User, Password));
        }

        [Fact]
        public void FaultForAnUnknownOrderIsLoggedWithItsFaultstring()
        {
            string log = @"C:\OpenStore\WebOrderStatus.log";
            Directory.CreateDirectory("C:/OpenStore");   // where the path lands under MONO_IOMAP (test.sh)
            string unknown = "WO-" + Guid.NewGuid().ToString("N").Substring(0, 8);   // the log keeps earlier runs' lines
            IClassRep rep = new ClassRep();
            Assert.False(rep.WebOrderStatus("POS", "Demo Retail", "S042", "T01", unknown, 0, 0, User, Password, Url));
            // The expected line carries the store, the reference, and the service's fault text.
            Assert.Contains($"WebOrderStatus S042 {unknown}: Unknown web order {unknown} for store S042", File.ReadAllText(log));
        }
    }
}
