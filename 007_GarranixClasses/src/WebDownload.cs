/*
 * Subclasses WebClient so each request it builds gets the current Timeout, in milliseconds, copied
 * onto it.
 */
namespace Garranix.Classes
{
    using System;
    using System.Net;

    public class WebDownload : WebClient
    {
        /// <summary>
        /// The default of 60000 ms is one minute.
        /// </summary>
        public WebDownload(int timeout = 60000)
        {
            this.Timeout = timeout;
        }

        public int Timeout { get; set; }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            if (request != null)
            {
                // Timeout is read when each request is created, so a change applies only to later
                // requests.
                request.Timeout = this.Timeout;
            }

            return request;
        }
    }
}
