/*
 * Tests static helpers: CSV splitting with quotes, MathEx statistics and rounding, per-key
 * intervals in IntervallCheck, and recursive folder copying in IoHelper with retries and result
 * lists. Temp gives each test its own new folder under the system temp path, and the FTP and
 * tracing tests use it too. The class shares the Extensions collection, so its change to the
 * static IoHelper.RetryBreak does not run alongside the other classes there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Pelranix.Components.Extensions.Helpers;
using Xunit;

namespace T2EX.Tests.Extensions
{
    [Collection("Extensions")]
    public class HelperTests
    {
        [Fact]
        public void CsvImportSplitsQuotedAndEmptyValues()
        {
            // Trace: the leading ';' yields "". Spaces around the quoted "b;c" are dropped, but
            // its inner ';' is kept. ";;" yields "". The quoted " d e" keeps its inner spaces
            // while the trailing blanks go. The 1 is the line number used in error messages.
            Assert.Equal(new[] { "", "a", "b;c", "", " d e" }, CsvImport.GetCsvValues(";a; \"b;c\" ;;\" d e\"  ", 1));
            // The optional third argument replaces ';' as the separator.
            Assert.Equal(new[] { "1", "2" }, CsvImport.GetCsvValues("1,2", 1, ','));
        }

        [Theory]
        [InlineData("a;\"open")]
        [InlineData("\"x\"y;z")]
        public void CsvImportRejectsBadQuoting(string line)
        {
            // Both an unclosed quote and text after a closing quote throw FormatException, and the
            // message carries the line number that was passed in.
            var e = Assert.Throws<FormatException>(() => CsvImport.GetCsvValues(line, 7));
            Assert.Contains("line 7", e.Message);
        }

        [Fact]
        public void MathExStatistics()
        {
            // Even count: sorted 1,2,3,4 gives (2+3)/2 = 2.5. Odd count: the middle value 3. An
            // empty input gives 0.
            Assert.Equal(2.5, new[] { 4d, 1, 3, 2 }.Median());
            Assert.Equal(3, new[] { 5, 1, 3 }.Median());
            Assert.Equal(0, new int[0].Median());
            // 5 and 2 occur twice and 1 once, so both are modes. They are sorted because the
            // result order is not fixed.
            Assert.Equal(new[] { 2d, 5 }, new[] { 5d, 2, 1, 2, 5 }.Modes().OrderBy(x => x));
            // When every value occurs once, there is no mode.
            Assert.Empty(new[] { 1d, 2 }.Modes());
            // Null arguments are skipped, so 3 is compared with 2 only. Equal values or a lone
            // null give false.
            Assert.True(MathEx.IsFirstValueBigger(3f, null, 2f));
            Assert.False(MathEx.IsFirstValueBigger(3f, 3f));
            Assert.False(MathEx.IsFirstValueBigger(null));
            // Rounds half to even: 2.5 gives 2, not 3.
            Assert.Equal(2, MathEx.RoundToInt(2.5));
            // Clamps 12 into the range 0..10.
            Assert.Equal(10, MathEx.MinMax(12, 0, 10));
            // With only nulls, the result is int.MinValue.
            Assert.Equal(int.MinValue, MathEx.MaxOfMany(null, (int?)null));
            // 255.6 rounds to 256, outside byte, so the conversion overflows.
            Assert.Throws<OverflowException>(() => MathEx.RoundToByte(255.6));
        }

        [Fact]
        public void IntervallCheckIsElapsedOncePerInterval()
        {
            var check = new IntervallCheck<string>();
            check.SetIntervalM("job", TimeSpan.FromHours(1));
            // With false, the check reports the due state without resetting the timestamp, so the
            // next call is still true. That call resets it, and the third call within the hour is
            // false.
            Assert.True(check.IsElapsedM("job", false));
            Assert.True(check.IsElapsedM("job"));
            Assert.False(check.IsElapsedM("job"));
            // Moving the last time stamp two hours back makes the one-hour interval due again.
            check.SetLastTimeStampM("job", DateTime.Now.AddHours(-2));
            Assert.True(check.IsElapsedM("job"));
            // An unknown key takes DefaultTimeSpan (one minute) and is due at once.
            Assert.True(check.IsElapsedM("other"));
            Assert.False(check.IsElapsedM("other"));
        }

        [Fact]
        public void IoHelperCopiesTreeAndCollectsFailures()
        {
            string src = Temp(), dst = Temp();
            File.WriteAllText(Path.Combine(src, "a.txt"), "A");
            File.WriteAllText(Path.Combine(src, "b.txt"), "B");
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "sub", "c.txt"), "C");
            Assert.True(IoHelper.IsFolder(src));

            // The copy includes subfolders: sub/c.txt arrives in the target.
            IoHelper.CopyFolderTo(src, dst, true, false, false);
            Assert.Equal("C", File.ReadAllText(Path.Combine(dst, "sub", "c.txt")));

            // Without overwrite an existing target fails; with ignoreErrors the copy goes on,
            // after retryMax further attempts.
            File.WriteAllText(Path.Combine(dst, "a.txt"), "old");
            File.Delete(Path.Combine(dst, "b.txt"));
            File.Delete(Path.Combine(dst, "sub", "c.txt"));
            var failed = new List<Tuple<FileInfo, string>>();
            var copied = new List<Tuple<FileInfo, string>>();
            // Shortens the pause between retries, so the retry of the failing a.txt ends quickly.
            // The static stays changed for later tests.
            IoHelper.RetryBreak = TimeSpan.FromMilliseconds(1);
            // retryMax is 1. a.txt already exists and lands in failed, while b.txt and c.txt land
            // in copied. The existing a.txt keeps "old".
            IoHelper.CopyFolderTo(src, dst, true, false, true, false, 1, failed, copied);
            Assert.Equal("a.txt", failed.Single().Item1.Name);
            Assert.Equal(new[] { "b.txt", "c.txt" }, copied.Select(t => t.Item1.Name).OrderBy(n => n));
            Assert.Equal("old", File.ReadAllText(Path.Combine(dst, "a.txt")));

            // With the first flag false, the call throws IOException on this already filled
            // target.
            Assert.Throws<IOException>(() => IoHelper.CopyFolderTo(src, dst, false, false, false));
        }

        internal static string Temp()
        {
            // "N" formats the GUID as 32 hex digits without hyphens, giving each call its own
            // folder name.
            string path = Path.Combine(Path.GetTempPath(), "t2ex-ext-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
