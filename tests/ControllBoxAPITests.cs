using DorroLia;
using Xunit;

namespace Tests
{
    public class ControllBoxAPITests
    {
        [Fact]
        public void OpeningAPortThatDoesNotExistGivesCommError1()
        {
            var box = new ControllBoxAPI();
            box.SetOpenComPort("/nonexistent/COM99");
            Assert.Equal(1, box.CheckErrorComm);
            Assert.False(string.IsNullOrEmpty(box.CheckErrorMessage));
            Assert.True(box.CheckErrorOrWarning);
        }
    }
}
