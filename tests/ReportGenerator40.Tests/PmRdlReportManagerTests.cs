using Xunit;

namespace ReportGenerator40.Tests
{
    public class PmRdlReportManagerTests
    {
        [Fact]
        public void Placeholder()
        {
            Assert.True(true);
        }
    }
}
