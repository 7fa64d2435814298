/*
 * Pins down by example the behaviour of the static MyMethods helpers and of CircleNo: colour
 * conversion between RGB and HSL, clamping and range checks, time windows, cutting text by
 * characters or Shift_JIS bytes, splitting and checking text, rounding, random values, circular
 * numbering, integers read from bytes, path helpers and child controls.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DradeTra.CommonMethods;
using Xunit;

namespace Tests
{
    public class MyMethodsTests
    {
        [Fact]
        public void HslReadFromColorAndMadeBack()
        {
            // In HSL terms max is R and min is B, so hue = 60 × (0 − 128) / 255 ≈ −30.12, plus 360
            // gives 329.88, and luminance = (255 + 0) / 2 / 255 = 0.5.
            Color color = Color.FromArgb(255, 0, 128);
            float hue = MyMethods._GetHueFromColor(color);
            Assert.Equal(329.88, hue, 2);
            Assert.Equal(1f, MyMethods._GetSaturationFromColor(color));
            Assert.Equal(0.5f, MyMethods._GetLuminanceFromColor(color));
            // _GetColorFromHLS takes hue, luminance, saturation, while GetColorFromHsl below takes
            // hue, saturation, luminance.
            Assert.Equal(color.ToArgb(), MyMethods._GetColorFromHLS(hue, 0.5f, 1f).ToArgb());

            Color grey = Color.FromArgb(128, 128, 128);
            Assert.Equal(0f, MyMethods._GetHueFromColor(grey));
            Assert.Equal(0f, MyMethods._GetSaturationFromColor(grey));
            Assert.Equal(grey.ToArgb(), MyMethods._GetColorFromHLS(0, MyMethods._GetLuminanceFromColor(grey), 0).ToArgb());
            // Out-of-range arguments do not throw here; luminance 2 is expected to give white.
            Assert.Equal(Color.White.ToArgb(), MyMethods._GetColorFromHLS(-10, 2, 5).ToArgb());
        }

        [Fact]
        public void GetColorFromHslAndColorConvert()
        {
            Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), MyMethods.GetColorFromHsl(120, 1, 0.5f).ToArgb());
            Assert.Throws<ArgumentException>(() => MyMethods.GetColorFromHsl(360, 1, 0.5f));
            Color red = Color.FromArgb(255, 0, 0);
            Assert.Equal(Color.White.ToArgb(), MyMethods.ColorConvert(red, 0, 1).ToArgb());
            Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), MyMethods.ColorConvert(red, -2, 0).ToArgb());
        }

        [Fact]
        public void ClampingAndRanges()
        {
            Assert.Equal(1f, MyMethods.AdjustInRange(1.5f, 0, 1));
            Assert.Equal(0, MyMethods.AdjustInRange(-3, 0, 9));
            Assert.True(MyMethods.IsWithin(9, 0, 9));
            Assert.False(MyMethods.IsWithin(10, 0, 9));
            Assert.Equal(2, MyMethods.Smaller(2, 3));
            Assert.Equal(3, MyMethods.Bigger(2, 3));
            // With origin (10, 10) and size (5, 5) the edge at 15 counts as inside and 16 does
            // not; the last argument widens the area by 1, so (16, 9) passes.
            Assert.True(MyMethods.IsPointInArea(new Point(10, 10), new Size(5, 5), new Point(15, 15)));
            Assert.False(MyMethods.IsPointInArea(new Point(10, 10), new Size(5, 5), new Point(16, 15)));
            Assert.True(MyMethods.IsPointInArea(new Point(10, 10), new Size(5, 5), new Point(16, 9), 1));
        }

        [Fact]
        public void TimeWindowsIncludingMidnight()
        {
            // A start later than the end means the window crosses midnight: 22 to 6 holds 22 and 5
            // but not 12; the end hour is inside, as 17 in 9 to 17 shows.
            Func<int, int, int, bool> check = (now, start, end) => MyMethods.CheckTimeSpanBetween(
                new TimeSpan(now, 0, 0), new TimeSpan(start, 0, 0), new TimeSpan(end, 0, 0));
            Assert.True(check(17, 9, 17));
            Assert.False(check(18, 9, 17));
            Assert.True(check(22, 22, 6));
            Assert.True(check(5, 22, 6));
            Assert.False(check(12, 22, 6));
        }

        [Fact]
        public void CuttingByCharacters()
        {
            // Mid has a zero-based start; a length past the end is cut short and a start past the
            // end gives an empty string.
            Assert.Equal("ab", MyMethods.Left("abc", 2));
            Assert.Equal("bc", MyMethods.Right("abc", 2));
            Assert.Equal("bc", MyMethods.Mid("abcd", 1, 2));
            Assert.Equal("cd", MyMethods.Mid("abcd", 2, 9));
            Assert.Equal("", MyMethods.Mid("abcd", 5, 1));
        }

        [Fact]
        public void CuttingByShiftJisBytes()
        {
            // Each of these kana is 2 bytes in Shift_JIS, so width 5 fits two (4 bytes) and the
            // third, which would straddle the limit, is dropped whole; in the next case the 1-byte
            // comma fills byte 5.
            Assert.Equal("あい", MyMethods.LeftB("あいう", 5));
            Assert.Equal("あい,", MyMethods.LeftB("あい,うえお", 5));
            // The LF is kept with its CR even though it goes past width 2.
            Assert.Equal("a\r\n", MyMethods.LeftB("a\r\nb", 2));
            Assert.Equal("abc", MyMethods.LeftB("abc", 6));
            Assert.Equal("", MyMethods.LeftB("abc", 0));
            Assert.Equal("あい", MyMethods.LeftOld("あいう", 5));
            Assert.Equal("a\r\n", MyMethods.LeftOld("a\r\nb", 2));
        }

        [Fact]
        public void SplittingText()
        {
            // LeftOfWord cuts at the first separator and RightOfWord after the last; with no
            // separator the left side is the whole text and the right side is null.
            Assert.Equal("key", MyMethods.LeftOfWord("key=a=b", "="));
            Assert.Equal("b", MyMethods.RightOfWord("key=a=b", "="));
            Assert.Equal("key", MyMethods.LeftOfWord("key", "="));
            Assert.Null(MyMethods.RightOfWord("key", "="));
            // Empty fields, a trailing one included, are kept.
            Assert.Equal(new[] { "a", "", "b", "" }, MyMethods.DivideString("a,,b,", ','));
            Assert.Equal(new[] { "", "" }, MyMethods.DivideString(",", ','));
            Assert.Equal(new[] { "abc" }, MyMethods.DivideStringDQ("abc", ','));
            Assert.Equal(3, MyMethods.CountChar("a,,b,", ','));
        }

        [Fact]
        public void CheckingInputText()
        {
            Assert.True(MyMethods.IsAlphabet("De"));
            Assert.False(MyMethods.IsAlphabet("1"));
            Assert.True(MyMethods.IsInt("-12"));
            Assert.False(MyMethods.IsInt(null));
            // These cases show the three flags allowing a decimal point, a minus sign and an empty
            // string, in that order; a leading space fails.
            Assert.True(MyMethods.IsNumber("-1.5", true, true, false));
            Assert.False(MyMethods.IsNumber("-1.5", false, true, false));
            Assert.True(MyMethods.IsNumber("1.5", true, false, false));
            Assert.False(MyMethods.IsNumber("-1", true, false, false));
            Assert.True(MyMethods.IsNumber("12", false, false, false));
            Assert.False(MyMethods.IsNumber(" 12", false, false, false));
            Assert.True(MyMethods.IsNumber("", false, false, true));
            Assert.False(MyMethods.IsNumber("", false, false, false));
        }

        [Fact]
        public void PriceText()
        {
            // The culture is fixed so the expected group separator holds on any machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.Equal("1,234,567", MyMethods.IntToCommaString(1234567));
            Assert.Equal("1980", MyMethods.TrimOfPriceString(" ￥1,980円 "));
        }

        [Fact]
        public void RoundingOnBothSides()
        {
            // Halves round away from zero on both sides and in RoundToInt, not to even; 1.25 is
            // exact in binary, so it is a true half.
            Assert.Equal(1.3, MyMethods.Round(1.25, 1));
            Assert.Equal(-1.3, MyMethods.Round(-1.25, 1));
            Assert.Equal(3, MyMethods.RoundToInt(2.5));
            // RoundDown goes toward negative infinity: −1.23 becomes −1.3, not −1.2.
            Assert.Equal(-1.3, MyMethods.RoundDown(-1.23, 1));
        }

        [Fact]
        public void RandomValuesIncludeMax()
        {
            // Two hundred draws over 1..2 must include 2, so the upper bound is inclusive.
            var values = Enumerable.Range(0, 200).Select(i => MyMethods.Rand(1, 2, i)).ToList();
            Assert.Contains(2, values);
            Assert.All(values, v => Assert.InRange(v, 1, 2));
            Assert.InRange(MyMethods.Rand(1, 6), 1, 6);
            string[] data = { "a", "b", "c", "d" };
            MyMethods.Shuffle(data);
            // Sorting back shows Shuffle only reordered the array in place.
            Assert.Equal(new[] { "a", "b", "c", "d" }, data.OrderBy(s => s));
        }

        [Fact]
        public void CircularNumbering()
        {
            // −1 comes back for a current value 4 outside 1..3 and for the range 0..0; otherwise
            // stepping past an end wraps, 3 + 1 to 1 and 1 − 1 to 3.
            Assert.Equal(-1, MyMethods.GetCircleNo(0, 0, 0, 1));
            Assert.Equal(-1, MyMethods.GetCircleNo(1, 3, 4, 1));
            Assert.Equal(1, MyMethods.GetCircleNo(1, 3, 3, 1));
            Assert.Equal(3, MyMethods.GetCircleNo(1, 3, 1, -1));

            var circle = new CircleNo(1, 3);
            Assert.Equal(new[] { 2, 3, 1 }, new[] { circle.MoveNext(1), circle.MoveNext(5), circle.MoveNext(1) });
            Assert.Equal(3, circle.MoveNext(0));
            // Shrinking Length pulls position 3 down to 2, and an out-of-range CurrentPosition is
            // clamped to the nearest end, 5 to 2 and −2 to 1, rather than wrapped.
            circle.Length = 2;
            Assert.Equal(2, circle.CurrentPosition);
            circle.CurrentPosition = 5;
            Assert.Equal(2, circle.CurrentPosition);
            circle.CurrentPosition = -2;
            Assert.Equal(1, circle.CurrentPosition);
        }

        [Fact]
        public void IntegersFromBytes()
        {
            byte[] bytes = { 9, 1, 0, 0, 0, 0xFF, 0xFF };
            // From index 1 the bytes 1, 0, 0, 0 read as 1 little-endian (flag false) and as
            // 0x01000000 = 16777216 big-endian (flag true); 0, 0, 0xFF, 0xFF from index 3 give
            // 0xFFFF0000.
            Assert.Equal(1, MyMethods.ToInt32(bytes, 1, false));
            Assert.Equal(16777216, MyMethods.ToInt32(bytes, 1, true));
            Assert.Equal(0xFFFF0000u, MyMethods.ToUInt32(bytes, 3, false));
            Assert.Equal((short)-1, MyMethods.ToInt16(bytes, 5, false));
            Assert.Equal((ushort)0x0901, MyMethods.ToUInt16(bytes, 0, true));
            Assert.Equal(new byte[] { 1, 0 }, MyMethods.GetArrayPart(bytes, 1, 2));
            // Two bytes from index 6 would need index 7 of a 7-byte array.
            Assert.ThrowsAny<Exception>(() => MyMethods.GetArrayPart(bytes, 6, 2));
        }

        [Fact]
        public void PathsAndTemporaryFolders()
        {
            string folder = MyMethods.CreateTemporaryFolder("tests");
            Directory.CreateDirectory(Path.Combine(folder, "b"));
            Directory.CreateDirectory(Path.Combine(folder, "a"));
            string file = Path.Combine(folder, "f.txt");
            File.WriteAllText(file, "");

            Assert.True(MyMethods.IsDirectory(folder));
            Assert.False(MyMethods.IsDirectory(file));
            // A folder path comes back unchanged and a file path gives its containing folder.
            Assert.Equal(folder, MyMethods.GetDirectoryName(folder));
            Assert.Equal(folder, MyMethods.GetDirectoryName(file));
            Assert.Equal(new[] { "a", "b" }, MyMethods.GetSortedFolders(folder).Select(Path.GetFileName));
            Assert.Equal("b", MyMethods.GetThisFolder("C:\\a\\b"));
            Assert.Equal(-1, MyMethods.CompareFileNameOrder("a.txt", "a1.doc", false));
            Assert.Equal(1, MyMethods.CompareFileNameOrder("A.txt", "a.doc", false));
            Assert.Equal(-1, MyMethods.CompareFileNameOrder(null, "a", false));

            // The folder is removed together with its subfolders and file.
            MyMethods.DeleteTemporaryFolder(folder);
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public void GetControlsDepthFirst()
        {
            var inner = new Panel();
            var button = new Button();
            var label = new Label();
            inner.Controls.Add(button);
            var outer = new Panel();
            outer.Controls.Add(inner);
            outer.Controls.Add(label);
            // Depth-first, each parent before its children, and without the outer panel itself.
            Assert.Equal(new Control[] { inner, button, label }, MyMethods.GetControls(outer));
        }
    }
}
