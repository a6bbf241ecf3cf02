using Xunit;

namespace Tests
{
    public class LogTests
    {
        [Fact]
        public void Trivial() { Assert.True(true); }
    }
}
