using PrinterShared;
using Xunit;

namespace BackEnd.Tests
{
    public class PrinterSharedTests
    {
        [Fact]
        public void DefaultPrinterNameNeverFailsAndIsNeverNull()
        {
            Assert.NotNull(PrinterHelper.DefaultPrinterName);
        }
    }
}
