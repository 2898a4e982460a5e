/*
 * Checks that the machine code is forty uppercase hex characters, the length of a SHA-1 digest,
 * and comes out the same on a second call. Also pins GetMD5Hash's exact text for "abc" and expects
 * an empty string for empty input.
 */
using System.Text.RegularExpressions;
using TelriTix.Helpers;
using Xunit;

namespace TelriTix.Tests
{
    public class ToolClassTests
    {
        [Fact]
        public void MachineCodeIsTheSameSha1OnEveryCall()
        {
            var code = ToolClass.GetSHA1MachineCodeNew();

            Assert.Matches(new Regex("^[0-9A-F]{40}$"), code);
            Assert.Equal(code, ToolClass.GetSHA1MachineCodeNew());
        }

        [Theory]
        [InlineData("abc", "90D0150983CD24FB0D6963F7D28E17F72")]
        [InlineData("", "")]
        public void Md5HashGetsADWhereTheInputEnds(string input, string expected)
        {
            Assert.Equal(expected, ToolClass.GetMD5Hash(input));
        }
    }
}
