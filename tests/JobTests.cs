using WeinRechnerWinForm;
using Xunit;

namespace WeinRechner.Tests
{
    public class JobTests
    {
        [Fact]
        public void VerschnittGenerell()
        {
            var ergebnis = new Controller().VerschnittGenerellBerechnung(1000);
            Assert.Equal(176, ergebnis.max_vw);
            Assert.Equal(333, ergebnis.max_sr1);
            Assert.Equal(157, ergebnis.max_sr2);
        }
    }
}
