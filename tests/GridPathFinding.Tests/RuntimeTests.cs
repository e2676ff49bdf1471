/*
 * Checks the runtime helpers: character and real ranges for their contents, count, equality and
 * text, and the redirected reader, which must return what the console it wraps returns while
 * writing request lines to the output as it reads.
 */
using System;
using System.IO;
using PABCSystem;
using Xunit;

namespace GridPathFinding.Tests
{
    public class RuntimeTests
    {
        [Fact]
        public void CharRangeEnumeratesCountsAndCompares()
        {
            // Both bounds are included, so 'a' to 'd' gives four characters.
            Assert.Equal("abcd", string.Concat(new CharRange('a', 'd')));
            Assert.Equal(4, new CharRange('a', 'd').Count);
            // A reversed range is empty rather than counting down.
            Assert.Equal(0, new CharRange('z', 'a').Count);
            Assert.Empty(new CharRange('z', 'a'));
            Assert.True(new CharRange('a', 'd').Equals(new CharRange('a', 'd')));
            Assert.False(new CharRange('a', 'd').Equals(new CharRange('d', 'a')));
            Assert.Equal("a..d", new CharRange('a', 'd').ToString());
        }

        [Fact]
        public void RealRangeComparesAndPrints()
        {
            Assert.True(new RealRange(1, 2).Equals(new RealRange(1, 2)));
            Assert.False(new RealRange(1, 2).Equals(new RealRange(1, 3)));
            Assert.Equal("1..2", new RealRange(1, 2).ToString());
        }

        [Fact]
        public void ReadSignalSendsOneRequestPerLine()
        {
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetIn(new StringReader("first\r\nab\r\nlast\n"));
                Console.SetOut(output);
                // Cleared first so a request flagged by an earlier test cannot hold back this
                // test's requests.
                __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended = false;
                __RedirectIOMode.__ReadSignalOISystem io = new __RedirectIOMode.__ReadSignalOISystem();

                Assert.Equal("first", io.ReadLine());
                // peek leaves 'a' unread, so the next read_symbol returns it.
                Assert.Equal('a', io.peek());
                Assert.Equal('a', io.read_symbol());
                Assert.Equal('b', io.read_symbol());
                // Symbol reads return the line ending itself; only ReadLine drops it.
                Assert.Equal('\r', io.read_symbol());
                Assert.Equal('\n', io.read_symbol());
                Assert.Equal("last", io.ReadLine());
                Assert.Equal(-1, io.peek());
            }
            finally
            {
                // Restored in finally so a failed assert does not leave later tests on the swapped
                // console.
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            // Splitting on '\n' with empty entries dropped counts each request line once,
            // whichever line ending the writer uses.
            string[] requests = output.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(4, requests.Length);
        }
    }
}
