using ContractEndPoint;
using Xunit;

namespace Tests
{
    public class MvcProxyTests
    {
        private const string ServiceText = "text of the stand-in service";

        static MvcProxyTests()
        {
            MvcService.Program.Start(ServiceText);
        }

        [Fact]
        public void GetTextReturnsTheServiceText()
        {
            Assert.Equal(ServiceText, new MvcProxy().GetText());
        }

        [Fact]
        public void RepeatTextReturnsTheSentText()
        {
            // The quotes check that JSON escaping survives the round trip both ways.
            string text = "a \"quoted\" text";
            Assert.Equal(text, new MvcProxy().RepeatText(text));
        }
    }
}
