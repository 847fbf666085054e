/*
 * Posts a JSON order through CyteLix.PostData to the local service at CYTELIX_PORT. Accepted
 * credentials give back the service's body with an empty error text. A wrong value in the fourth
 * argument gives an empty body and an error text containing 401.
 */
using System;
using Xunit;

namespace Tests
{
    /// <summary>
    /// CyteLix.PostData against the stand-in (stubs/CyteLix, customer from stubs/CyteLix/accounts.txt).
    /// </summary>
    public class CyteLixTests
    {
        static string Url => $"http://127.0.0.1:{Environment.GetEnvironmentVariable("CYTELIX_PORT")}/api/orders";

        [Fact]
        public void PostDataReturnsTheServicesBody()
        {
            var cytelix = new CyteLix.CyteLix();
            string body = cytelix.PostData(Url, "Demo Retail", "STORE42KEY", "s3cr3t", "pos", "posPass1",
                "{\"receipt\":\"R-17\",\"total\":12.5}", out int result, out string error);
            Assert.Equal("{\"status\":\"accepted\",\"company\":\"Demo Retail\",\"received\":{\"receipt\":\"R-17\",\"total\":12.5}}", body);
            Assert.Equal("", error);
        }

        [Fact]
        public void WrongSecretGivesTheErrorText()
        {
            var cytelix = new CyteLix.CyteLix();
            // Only the fourth argument differs from the call in the test above.
            string body = cytelix.PostData(Url, "Demo Retail", "STORE42KEY", "not-the-secret", "pos", "posPass1",
                "{}", out int result, out string error);
            Assert.Equal("", body);
            Assert.Contains("401", error);
        }
    }
}
