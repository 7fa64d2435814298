using System;
using System.Drawing;
using DradeTra.CommonMethods;

namespace CommonMethodsExample
{
    /// <summary>
    /// Example of the CommonMethods library: the HSL values of a colour, the colour made back from
    /// them, and a text cut to a Shift_JIS byte width and split at commas.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 5 || !MyMethods.IsInt(args[0]) || !MyMethods.IsInt(args[1])
                || !MyMethods.IsInt(args[2]) || !MyMethods.IsInt(args[4]))
            {
                Console.WriteLine("usage: CommonMethodsExample R G B text byteWidth");
                return 1;
            }
            Color color = Color.FromArgb(int.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2]));
            float hue = MyMethods._GetHueFromColor(color);
            float saturation = MyMethods._GetSaturationFromColor(color);
            float luminance = MyMethods._GetLuminanceFromColor(color);
            Color back = MyMethods._GetColorFromHLS(hue, luminance, saturation);

            Console.WriteLine("hue {0} saturation {1} luminance {2}", hue, saturation, luminance);
            Console.WriteLine("colour from HLS: {0} {1} {2}", back.R, back.G, back.B);
            Console.WriteLine("LeftB: " + MyMethods.LeftB(args[3], int.Parse(args[4])));
            foreach (string part in MyMethods.DivideString(args[3], ','))
            {
                Console.WriteLine("part: " + part);
            }
            return 0;
        }
    }
}
