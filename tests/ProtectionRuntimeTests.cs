using System;
using System.Text;
using OFPHANCAGLMHOFIHONKCFGEKFOLEGPBCBDHB;
using Protection;
using Xunit;

namespace time.track.tests
{
    public class ProtectionRuntimeTests
    {
        [Fact]
        public void StringTableDecodesEachStringByItsOffset()
        {
            Assert.Equal("time.track", ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL.BNFDDIGPFHJGBAEHJKLDKHADHAAIDMJFKKOF(0));
            int second = 4 + "time.track".Length * 2;
            Assert.Equal("Protected assembly", ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL.BNFDDIGPFHJGBAEHJKLDKHADHAAIDMJFKKOF(second));
            int third = second + 4 + "Protected assembly".Length * 2;
            Assert.Equal("Time and attendance", ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL.BNFDDIGPFHJGBAEHJKLDKHADHAAIDMJFKKOF(third));
        }

        [Fact]
        public void StringTableGivesEmptyForAnOffsetInsideAString()
        {
            Assert.Equal("", ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL.BNFDDIGPFHJGBAEHJKLDKHADHAAIDMJFKKOF(2));
        }

        [Fact]
        public void IntegrityFlagHoldsForTheUntouchedAssembly()
        {
            Assert.True(ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL.HBJFKINCBHHMHFBCEHNPDEHGNIIMOFGLNGBK(0));
            Assert.False(ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL.HBJFKINCBHHMHFBCEHNPDEHGNIIMOFGLNGBK(4));
        }

        [Fact]
        public void StringDecoderRoundTripsUnicodeText()
        {
            string text = "Horas extra — ação";
            Assert.Equal(text, StringDecoder.DecodeBase64Unicode(Convert.ToBase64String(Encoding.Unicode.GetBytes(text))));
        }
    }
}
