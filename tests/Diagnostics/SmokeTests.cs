using Xunit;
namespace T2EX.Tests.Diagnostics
{
    public class SmokeTests
    {
        [Fact]
        public void Runs() { Assert.Equal(1, 1); }
    }
}
