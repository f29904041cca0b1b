/*
 * Checks two helpers from Common: Sunday, which counts one string inside another and finds the
 * passages two strings share, and IntPlus.Parse, which turns text into an int and gives zero for
 * empty or non-numeric text.
 */
using Common;
using Xunit;

namespace Tests
{
    public class SundayTests
    {
        [Fact]
        public void FindChrCountsOccurrencesWithoutOverlap()
        {
            Sunday sunday = new Sunday();
            Assert.Equal(2, sunday.findChr("abcab", "ab"));
            // Matches don't overlap: in "aaaa" the pair is found at 0 and at 2, so the count is 2,
            // not 3.
            Assert.Equal(2, sunday.findChr("aaaa", "aa"));
            // the shorter string is searched in the longer one, whichever argument it is
            Assert.Equal(2, sunday.findChr("ab", "abcab"));
            Assert.Equal(0, sunday.findChr("abcdef", "xy"));
        }

        [Fact]
        public void FindChrOfAnEmptyStringEndsWithNone()
        {
            // The call runs on a task, so a search that never moves on fails the test after five
            // seconds instead of blocking it; an empty pattern must count zero.
            var count = System.Threading.Tasks.Task.Run(() => new Sunday().findChr("abc", ""));
            Assert.True(count.Wait(5000));
            Assert.Equal(0, count.Result);
        }

        [Fact]
        public void LargestCommonPassage()
        {
            Assert.Equal("abc", new Sunday().GetLargePublicString("xabcy", "zzabc"));
            Assert.Equal("", new Sunday().GetLargePublicString("abc", "xyz"));
            // For "ab" and "abc" the whole shared "ab" comes first, then its one-letter pieces in
            // order.
            Assert.Equal(new[] { "ab", "a", "b" }, new Sunday().GetLargePublicStringArray("ab", "abc"));
        }

        [Fact]
        public void CommonPassagesOfEightOrMoreCharactersWithTheirPlaces()
        {
            int[] inLonger, inShorter, lengths;
            // The three out arrays run parallel to the returned passages: start in the longer
            // string, start in the shorter, and length; "abcdefghi" is 9 long, at 2 in the longer
            // and at 0 in the shorter.
            string[] passages = new Sunday().GetLargePublicStringArrayText("abcdefghiZ", "xxabcdefghiyy", out inLonger, out inShorter, out lengths);
            Assert.Equal(new[] { "abcdefghi" }, passages);
            Assert.Equal(new[] { 2 }, inLonger);
            Assert.Equal(new[] { 0 }, inShorter);
            Assert.Equal(new[] { 9 }, lengths);
            // Identical seven-character strings still give no passage, in line with the
            // eight-character floor the test is named for.
            Assert.Empty(new Sunday().GetLargePublicStringArrayNew("abcdefg", "abcdefg"));
        }
    }

    public class IntPlusTests
    {
        [Fact]
        public void ParsesSignedNumbers()
        {
            Assert.Equal(-15, IntPlus.Parse("-15"));
        }

        [Fact]
        public void EmptyGivesZero()
        {
            Assert.Equal(0, IntPlus.Parse(""));
        }

        [Fact]
        public void NonNumberGivesZero()
        {
            // A trailing letter makes the whole text invalid rather than giving the digits before
            // it: "12a" gives 0, not 12.
            Assert.Equal(0, IntPlus.Parse("12a"));
        }
    }
}
