/*
 * Tests Retry and ExceptionHander. OnEx collects one exception per failed try into an
 * AggregateException. OnResultOrEx retries while the result equals a given value and returns the
 * last result. Catch returns a fallback after writing the error to the console.
 */
using System;
using System.IO;
using System.Linq;
using Garranix.Classes;
using Xunit;

namespace Tests
{
    public class RetryTests
    {
        [Fact]
        public void OnExRetriesThenThrowsOneInnerExceptionPerTry()
        {
            int tries = 0;
            var ex = Assert.Throws<AggregateException>(() =>
                Retry.OnEx<int>(0, 3, () => { tries++; throw new InvalidOperationException("try " + tries); }));
            Assert.Equal(3, tries);
            Assert.Equal(new[] { "try 1", "try 2", "try 3" }, ex.InnerExceptions.Select(e => e.Message));
        }

        [Fact]
        public void OnResultOrExRetriesWhileTheResultIsTheRetryValue()
        {
            int tries = 0;
            // ++tries < 3 gives busy on tries 1 and 2 and ok on try 3.
            Assert.Equal("ok", Retry.OnResultOrEx(0, 3, "busy", () => ++tries < 3 ? "busy" : "ok"));
            Assert.Equal(3, tries);

            tries = 0;
            // With 2 tries and a result that is always busy, the retry value itself comes back.
            Assert.Equal("busy", Retry.OnResultOrEx(0, 2, "busy", () => { tries++; return "busy"; }));
            Assert.Equal(2, tries);
        }

        [Fact]
        public void CatchLogsTheErrorAndReturnsTheErrorValue()
        {
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // The braces in the message must appear in the output as written.
                Assert.Equal(-1, ExceptionHander.Catch<int>(() => throw new InvalidOperationException("no {disk}"), -1, true));
            }
            finally
            {
                // Restores the console even when the assertion fails.
                Console.SetOut(console);
            }
            Assert.Contains("Error ==> no {disk}", output.ToString());
        }
    }
}
