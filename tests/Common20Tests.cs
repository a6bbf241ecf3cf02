/*
 * Checks that StringUtils.Split on Point and StringUtils.Join round-trip a dotted address through
 * its four byte values, including 0 and 255.
 */
using System.Linq;
using Ellatro.Common20;
using Xunit;

namespace Tests
{
    public class Common20Tests
    {
        [Fact]
        public void StringUtils_SplitsAndJoinsDottedAddress()
        {
            string[] parts = StringUtils.Split("10.0.12.255", StringUtils.Point);
            byte[] bytes = parts.Select(byte.Parse).ToArray();
            Assert.Equal(new byte[] { 10, 0, 12, 255 }, bytes);
            Assert.Equal("10.0.12.255", StringUtils.Join(bytes, StringUtils.Point));
        }
    }
}
