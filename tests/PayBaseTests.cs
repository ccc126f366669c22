using NormeTra.BRIMETEC.PayBase;
using Xunit;

namespace BRIMETEC.Tests
{
    public class PayBaseTests
    {
        private class PlainPay : IPay { }

        [Fact]
        public void StepNotOverriddenAnswersNotDone()
        {
            ResponsePay response = new PlainPay().Application_Start("Admin", 1);
            Assert.Equal(-1, response.State);
            Assert.Equal("未做操作", response.Message);
        }
    }
}
