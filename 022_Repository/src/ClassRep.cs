/*
 * Exposes web-order calls to COM through IClassRep. ClassInterfaceType.None means COM clients see
 * only that interface's members, and the fixed Guid is what registration binds them to. Every call
 * builds a new service proxy and sets Url and NetworkCredential from its arguments. It then
 * returns the node's OuterXml, or the service's bool. GetWebOrder takes url before the username
 * and password, unlike the other two calls.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace Repository
{
    /// <summary>
    /// The web-order calls the POS makes through IClassRep: each sets the service's address and credentials from its
    /// arguments, and on a failure logs through OpenStore2 and answers empty ("" or false).
    /// </summary>
    [Guid("6E0C8B1A-5D2F-4A7B-9C3E-2F81D4B6A915")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ClassRep : IClassRep
    {
        public string GetOrdersOnHold(string desc, string company, string StoreXID,
                                      string teminalid, string username, string password, string url)
        {
            try
            {
                OpenStore2 service = new OpenStore2();
                service.Url = url;
                service.Credentials = new NetworkCredential(username, password);
                System.Xml.XmlNode orders = service.GetOrdersOnHold(desc, company, StoreXID, teminalid);
                // A null node and a failure both return "", so callers can tell an empty result
                // from an error only by the log.
                return orders == null ? "" : orders.OuterXml;
            }
            catch (Exception ex)
            {
                OpenStore2.Log(string.Format("GetOrdersOnHold {0} {1}: {2}", company, StoreXID, ex.Message));
            }
            return "";
        }

        public bool WebOrderStatus(string desc, string company, string StoreXID, string teminalid, string WebOrderRef,
                                   int Status, double AmountPaid, string username, string password, string url)
        {
            try
            {
                OpenStore2 service = new OpenStore2();
                service.Url = url;
                service.Credentials = new NetworkCredential(username, password);
                // Status is cast by number with no range check, so a number outside the enum is
                // passed on as it is.
                return service.WebOrderStatus(desc, company, StoreXID, teminalid, WebOrderRef,
                                              (global::RepositoryNameSpace.WebOrderStatus)Status, AmountPaid);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not its stack trace.
                OpenStore2.Log(string.Format("WebOrderStatus {0} {1}: {2}", StoreXID, WebOrderRef, ex.Message));
            }
            return false;
        }

        public string GetWebOrder(string orderNO, string url, string username, string password)
        {
            try
            {
                WebOrderRetour.WebOrderRetourService service = new WebOrderRetour.WebOrderRetourService();
                service.Url = url;
                service.Credentials = new NetworkCredential(username, password);
                System.Xml.XmlNode order = service.ExportWebOrder2(orderNO);
                // Like GetOrdersOnHold, this returns "" both for a null node and on failure.
                return order == null ? "" : order.OuterXml;
            }
            catch (Exception ex)
            {
                OpenStore2.Log(string.Format("GetWebOrder {0}: {1}", orderNO, ex.Message));
            }
            return "";
        }
    }
}
