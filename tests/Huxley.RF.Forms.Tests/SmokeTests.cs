using Xunit;

namespace VALNEVIK.Huxley.RF.Forms.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Runs()
        {
            Assert.True(true);
        }
    }
}
