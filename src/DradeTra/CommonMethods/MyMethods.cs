/*
 * Static helpers with no fields, so nothing carries over between calls. There are two independent
 * HSL colour paths. _GetHLSFromColor and its three wrappers read hue, saturation and luminance
 * from RGB, and _GetColorFromHLS with _CalculateRGB goes back. ColorConvert instead reads
 * System.Drawing's own HSL values, shifts them and rebuilds the colour through GetColorFromHsl.
 * String helpers cut either by character (Left, Right, Mid) or by Shift_JIS byte width (LeftOld,
 * and LeftB, which builds on Mid), and DivideString splits using CountChar and Mid. The rest cover
 * clamping and range checks, random numbers, rounding, numeric validation, integer reads from byte
 * arrays through GetArrayPart, paths and folders, WinForms control trees, hit tests and temporary
 * folders.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Versioning;
using System.IO;


//---------------------------------------------------------------------------------------------
//
// HSL情報取得関数群
//
//----------------------------------------
namespace DradeTra.CommonMethods
{
    /// <summary>
    /// Plain pair of bounds; nothing checks that Min is at most Max.
    /// </summary>
    public struct Range
    {
        public int Min;
        public int Max;

        public Range(int min, int max)
        {
            Min = min;
            Max = max;
        }
    }

    class MyMethods
    {
        /// <summary>
        /// Each of the three wrappers runs the whole calculation in _GetHLSFromColor and keeps one
        /// component: index 0 for hue, 1 for saturation, 2 for luminance.
        /// </summary>
        public static float _GetHueFromColor(Color color)
        {


            return _GetHLSFromColor(color, 0);
        }

        public static float _GetLuminanceFromColor(Color color)
        {
            return _GetHLSFromColor(color, 2);
        }


        public static float _GetSaturationFromColor(Color color)
        {
            return _GetHLSFromColor(color, 1);
        }

        /// <summary>
        /// RGBをもとに、HLSを取得する。
        /// parameterで色相(0)、彩度(1)、輝度(2)を渡す。
        /// </summary>
        private static float _GetHLSFromColor(System.Drawing.Color color, int parameter)
        {
            int max = Math.Max(Math.Max(color.R, color.G), color.B);
            int min = Math.Min(Math.Min(color.R, color.G), color.B);
            float hue;
            float sat;
            // Dividing by 510 is (max + min) / 2 rescaled from 0–255 to 0–1; for pure red (255, 0,
            // 0) it gives 255 / 510 = 0.5.
            float lum = (float)(max + min) / 510;
            float result;

            // Equal channels mean a grey, so hue and saturation are both 0 and only luminance
            // carries information.
            if (max == min)
            {
                hue = 0;    /* 無彩色はhueを 0(undefined) にする */
                sat = 0f;
            }
            else
            {
                float c = (float)max - min;
                // The spread c is divided by max + min up to mid luminance and by 510 − max − min
                // above it, so both halves reach 1 for a fully saturated colour; for (255, 0, 0) c
                // = 255 and sat = 255 / 255 = 1.
                if (lum <= 0.5f)
                {
                    sat = c / (max + min);
                }
                else
                {
                    sat = c / (510 - max - min);
                }

                // cr, cg and cb give how far each channel sits below the maximum as a fraction of
                // c, which places the hue within the 60-degree sector chosen below.
                float cr = (max - color.R) / c;
                float cg = (max - color.G) / c;
                float cb = (max - color.B) / c;

                // The channel holding the maximum picks the sector centre: red near 0, green near
                // 120, blue near 240 degrees; for (0, 0, 255) cr = cg = 1, so hue = 60 × (4 + 1 −
                // 1) = 240.
                if (max == color.R)
                {
                    hue = 60 * (cb - cg);
                }
                else if (max == color.G)
                {
                    hue = 60 * (2 + cr - cb);
                }
                else
                {
                    hue = 60 * (4 + cg - cr);
                }
                // Red-dominant colours with more blue than green come out negative and are shifted
                // into the 0–360 range.
                if (hue < 0)
                {
                    hue += 360;
                }
            }
            // An index other than 0, 1 or 2 matches no case and yields 0.
            result = 0;
            switch (parameter)
            {
                case 0: result = hue; break;
                case 1: result = sat; break;
                case 2: result = lum; break;
            }
            return result;
        }

        /// <summary>
        /// HSLから1つの色を作る。
        /// </summary>
        public static Color _GetColorFromHLS(float hue, float luminance, float saturation)
        {
            // 値を調整
            if (hue < 0)
            {
                hue = 0;
            }
            // Hue is clamped, not wrapped, so 400 becomes 360; the channel offsets below treat 360
            // exactly like 0.
            if (hue > 360)
            {
                hue = 360;

            }
            if (luminance < 0)
            {
                luminance = 0;
            }
            if (luminance > 1)
            {
                luminance = 1;
            }
            if (saturation < 0)
            {
                saturation = 0;
            }
            if (saturation > 1)
            {
                saturation = 1;
            }


            // 輝度と彩度から、MAXの最大値を取得（0～2）
            float max;
            // max is the brightest channel and min = 2 × luminance − max the darkest, so their
            // average always equals the luminance; with luminance 0.5 and saturation 1, max = 1
            // and min = 0.
            if (luminance <= 0.5)
            {
                max = luminance * (1 + saturation);
            }
            else
            {
                max = (luminance * (1 - saturation)) + saturation;
            }


            // 輝度と彩度から、MINの最小値を取得（0～2）
            float min = (luminance * 2) - max;

            //取得したMAXとMINから、RGB値を取得（0～255）
            int red = 0;
            int green = 0;
            int blue = 0;
            // Only an exact zero takes the grey path; any other saturation computes each channel
            // from the same max and min.
            if (saturation == 0)
            {
                /* グレー */
                red = (int)Math.Round(luminance * 255);
                green = (int)Math.Round(luminance * 255);
                blue = (int)Math.Round(luminance * 255);
            }
            else
            {
                float workHue;
                // Red is evaluated at hue + 120, green at hue and blue at hue − 120, each wrapped
                // into 0–360, because _CalculateRGB peaks over 60–180. For hue 0, red lands at 120
                // (full max), while green at 0 and blue at 240 both get min, giving (255, 0, 0).
                workHue = hue + 120;
                if (workHue >= 360)
                {
                    workHue = workHue - 360;

                }
                red = _CalculateRGB(max, min, workHue);

                workHue = hue;
                green = _CalculateRGB(max, min, workHue);

                workHue = hue - 120;
                if (workHue < 0)
                {
                    workHue = workHue + 360;
                }
                blue = _CalculateRGB(max, min, workHue);
            }
            return Color.FromArgb(red, green, blue);
        }


        /// <summary>
        /// MAXの最大値、MINの最小値、RGB毎の補正値から
        /// RGBの値を求めて返す
        /// </summary>
        private static int _CalculateRGB(float max, float min, float hue)
        {
            int rgb;
            // Piecewise ramp: rises from min to max over 0–60, holds max over 60–180, falls back
            // to min over 180–240 and stays at min from 240 on. Hue 30 with max 1 and min 0 gives
            // Round(0.5 × 255) = 128.
            if (hue < 60)
            {
                rgb = (int)Math.Round((min + ((max - min) * hue / 60)) * 255);
            }
            else if (hue < 180)
            {
                rgb = (int)Math.Round(max * 255);

            }
            else if (hue < 240)
            {
                rgb = (int)Math.Round((min + ((max - min) * (240 - hue) / 60)) * 255);
            }
            else
            {
                rgb = (int)Math.Round(min * 255);
            }
            return rgb;
        }


        // Color値をパラメータをもとに変換する。
        public static System.Drawing.Color ColorConvert(
            System.Drawing.Color color,
            float paramS, float paramL)
        {

            // GetBrightness returns HSL lightness, so all three values share one model. Only
            // saturation and lightness are shifted, each clamped to 0–1 by AdjustInRange; the hue
            // passes through unchanged.
            float h = color.GetHue();
            float s = color.GetSaturation();
            float l = color.GetBrightness();
            return GetColorFromHsl(h, AdjustInRange(s + paramS, 0, 1), AdjustInRange(l + paramL, 0, 1));
        }

        // HSLからColorを生成して返す。
        public static System.Drawing.Color GetColorFromHsl(
            float h, float s, float l)
        {
            float r, g, b;
            // Zero saturation means grey: all three channels equal the lightness.
            if (s == 0)
            {
                float v = l;
                r = v;
                g = v;
                b = v;
            }
            else
            {
                // The hue becomes a sector index i from 0 to 5 plus a fraction f within it. h must
                // stay below 360, because 360 gives i = 6 and any negative hue gives a negative i,
                // and both reach the exception.
                h /= 60;
                int i = (int)Math.Floor(h);
                float f = h - i;
                float p, q;
                // p is the chroma (the spread between the brightest and darkest channel), q = l −
                // p / 2 is the darkest channel and t = p + q the brightest.
                if (l < 0.5f)
                {
                    p = 2 * s * l;
                }
                else
                {
                    p = 2 * s * (1 - l);
                }

                q = l - p / 2;

                float t = p + q;
                float u;
                // u is the middle channel, rising through even sectors and falling through odd
                // ones. At h = 0, s = 1, l = 0.5 the values are p = 1, q = 0, t = 1 and u = 0, so
                // case 0 returns (255, 0, 0).
                if (i % 2 == 0)
                {
                    u = l + p * (f - 0.5f);
                }
                else
                {
                    u = l - p * (f - 0.5f);

                }
                // Each case hands t, u and q to the channels in the order the hue sectors visit
                // them.
                switch (i)
                {
                    case 0: r = t; g = u; b = q; break;
                    case 1: r = u; g = t; b = q; break;
                    case 2: r = q; g = t; b = u; break;
                    case 3: r = q; g = u; b = t; break;
                    case 4: r = u; g = q; b = t; break;
                    case 5: r = t; g = q; b = u; break;
                    default: throw new System.ArgumentException("色相の値が不正です");
                }
            }
            return System.Drawing.Color.FromArgb(
                (int)Math.Round(r * 255),
                (int)Math.Round(g * 255),
                (int)Math.Round(b * 255));
        }
        //---------------------------------------------------------------------------------------------


        //---------------------------------------------------------------------------------------------
        //
        // 各種チェック用メソッド
        //
        //----------------------------------------

        /// <summary>
        /// 指定された値がmin以上かmax以下であることをチェックし、min未満の場合はminに変換。
        /// max以上ならmaxに変換して返す
        /// </summary>
        public static float AdjustInRange(float param, float min, float max)
        {
            // Below min returns min and above max returns max; if min exceeds max, min wins
            // because it is tested first.
            if (param < min)
            {
                return min;
            }
            else if (param > max)
            {
                return max;
            }
            else
            {
                return param;
            }
        }
        /// <summary>
        /// Integer overload with the same order of tests.
        /// </summary>
        public static int AdjustInRange(int param, int min, int max)
        {
            if (param < min)
            {
                return min;
            }
            else if (param > max)
            {
                return max;
            }
            else
            {
                return param;
            }
        }


        /// <summary>
        /// 時、分、秒までを入力して判定
        /// </summary>
        public static bool CheckTimeSpanBetween(TimeSpan currentTime, TimeSpan startTime, TimeSpan endTime)
        {
            // 終了時刻が先に現れる場合は現在の時刻が0時から終了時刻とランプ点灯開始時刻～23時59分59秒の間にあるかどうかで比較
            if (endTime.CompareTo(startTime) >= 0)
            {
                // Ordinary window, both ends inclusive: start 09:00 and end 17:00 accept 09:00 and
                // 17:00 but not 17:00:01.
                if ((currentTime.CompareTo(startTime) >= 0) && (currentTime.CompareTo(endTime) <= 0))
                {
                    return true;
                }

                return false;
            }
            else
            {
                // Window crossing midnight: with start 22:00 and end 06:00, true from 00:00
                // through 06:00 or from 22:00 through 23:59:59.
                if (((currentTime.CompareTo(new TimeSpan(0, 0, 0)) >= 0) && (currentTime.CompareTo(endTime) <= 0))
                    || ((currentTime.CompareTo(startTime) >= 0) && (currentTime.CompareTo(new TimeSpan(23, 59, 59)) <= 0)))
                {
                    return true;
                }
                return false;
            }
        }


        public static bool IsAlphabet(string s)
        {
            // The lowercased argument is searched as a substring of the alphabet, so one letter in
            // either case gives true, and so does a run of consecutive letters such as "cd". A
            // null argument throws at ToLower.
            return "abcdefghijklmnopqrstuvwxyz".IndexOf(s.ToLower()) != -1;
        }


        // -------------------------------------------------------------------------------------------
        //
        // 文字列の切り取り
        //
        // -------------------------------------------------------------------------------------------

        //文字列の左側の指定文字数取り出し（全角半角に関係なく取得）
        public static string Left(string str, int length)
        {
            // Counts UTF-16 characters, not display width; a string shorter than length comes back
            // whole, so Left("abc", 5) is "abc".
            if (str.Length < length)
            {
                return str;
            }
            return str.Substring(0, length);
        }
        //文字列の右側の指定文字数取り出し（全角半角に関係なく取得）
        public static string Right(string str, int length)
        {
            // Takes the last length characters: Right("abcdef", 2) is "ef".
            if (str.Length < length)
            {
                return str;
            }
            return str.Substring(str.Length - length, length);
        }
        //文字列の指定位置から指定文字数取り出し（全角半角に関係なく取得）
        public static string Mid(string str, int start, int length)
        {
            // A start past the end gives "", and a span running past the end is cut to the rest,
            // so Mid("abcdef", 4, 10) is "ef". A start equal to the length yields "" through a
            // zero-length Substring.
            if (str.Length < start)
            {
                return "";
            }
            if (str.Length < start + length)
            {
                return str.Substring(start, str.Length - start);
            }
            return str.Substring(start, length);
        }


        /// <summary>
        /// 文字列の指定幅取得（旧）
        /// </summary>
        public static string LeftOld(string str, int length)
        {
            // length is a byte budget measured in Shift_JIS, where half-width characters cost 1
            // and full-width ones 2. For example, "aあb" with length 3 keeps "aあ", because adding b
            // would need 4 bytes.
            if (str == "" || length < 1)
            {
                return "";
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder("");
            int byteCount = 0;
            foreach (char splitChar in str)
            {
                string checkStr = splitChar.ToString();
                // A \r is expanded to \r\n and charged one byte, while a lone \n is dropped, so a
                // \r\n pair in the input comes out once and costs 1.
                if (checkStr == "\r") // treats \r as a single character
                {
                    checkStr = "\r\n";
                }
                if (checkStr == "\n") // do not treat a single \n character
                {
                    ;
                }
                else
                {
                    int strByteCount;
                    if (checkStr == "\r\n") strByteCount = 1;
                    else strByteCount = Encoding.GetEncoding("Shift_JIS").GetByteCount(checkStr);

                    // Stops at the first character that would overflow the budget, so a full-width
                    // character is never split.
                    if (byteCount + strByteCount > length)
                    {
                        break;
                    }

                    sb.Append(checkStr);
                    byteCount += strByteCount;
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// 文字列の指定幅取得（指定byte数を切らない取得方式）
        /// </summary>
        public static string LeftB(string str, int length)
        {
            if (str == "" || length < 1)
            {
                return "";
            }

            string s = str.Replace("\r\n", "\r"); // \r\n is treated as 2 characters, this makes byte count unable to be counted.
            // The code treats every character as taking at most 2 Shift_JIS bytes, so a string of
            // at most length / 2 characters fits. That string is returned as it was given, \r\n
            // included, without counting.
            if (s.Length * 2 <= length) // (set length) / 2 = biggest acceptable string length (Japanese is always 2 bytes-able)
            {
                return str;
            }

            StringBuilder sb = new StringBuilder("");
            int byteCount = 0;
            int strCount = 0;
            // Takes chunks of half the remaining budget in characters, which at 2 bytes each
            // cannot overflow, and a single character when one byte is left. "abcdef" with length
            // 5 takes "ab" (2), "c" (3), "d" (4) and "e" (5), returning "abcde". "あいうab" takes
            // "あい" (4) and then stops, because "う" would make 6.
            while (byteCount < length && sb.Length < s.Length)
            {
                int splitLength;
                if (length - byteCount == 1) splitLength = 1;
                else splitLength = (length - byteCount) / 2;
                string splitStr = Mid(s, strCount, splitLength);
                int strByteCount = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(splitStr);
                if (byteCount + strByteCount > length)
                {
                    break;
                }
                sb.Append(splitStr);
                strCount += splitLength;
                byteCount += strByteCount;
            }
            // Turns every \r in the result back into \r\n, undoing the replacement made before
            // counting.
            sb.Replace("\r", "\r\n");
            return sb.ToString();
        }

        //--------------------------------------------------------------------------------------
        //
        // その他
        //
        //---------------------------------------

        /// <summary>
        /// 値のランダムチェック
        /// </summary>
        public static int Rand(int min, int max)
        {
            // Next(n) returns 0 to n − 1, so adding min makes both ends inclusive: Rand(1, 6)
            // yields 1 through 6.
            Random cRand = new Random();
            return cRand.Next(max - min + 1) + min;
        }

        /// <summary>
        /// 値のランダムチェック（seed追加。別々の管理変数内でほぼ同一時刻に同じseedで乱数を発生させても、異なる値を返す。
        /// </summary>
        public static int Rand(int min, int max, int seed)
        {
            // The seed is added to Environment.TickCount, so two calls in the same tick with
            // different seeds start from different sequences.
            Random cRand = new Random(System.Environment.TickCount + seed);
            return cRand.Next(max - min + 1) + min;
        }

        /// <summary>
        /// ストリング配列のランダム入れ替え
        /// </summary>
        public static void Shuffle(string[] data)
        {
            // Works in place on the caller's array; an empty array is left untouched and a null
            // one throws at data.Length.
            Random cRand = new Random();
            string workStr;
            int changeIndex;
            for (int i = 0; i < data.Length; i++)
            {
                // Each position is swapped with itself or a later index.
                changeIndex = cRand.Next(i, data.Length);
                workStr = data[i];
                data[i] = data[changeIndex];
                data[changeIndex] = workStr;
            }
        }

        //  整数値を3桁ごとのカンマ区切りで表現する
        public static string IntToCommaString(int n)
        {
            // N0 formats with the current culture's group separator and no decimals, so 1234567
            // becomes "1,234,567" under a culture that groups with commas; negatives keep their
            // sign.
            return String.Format("{0:N0}", n);
        }


        // 文字列から「\」「,」を取り除く
        public static string TrimOfPriceString(string s)
        {
            // Trims outer whitespace first, then strips backslashes, full-width yen signs, 円 and
            // commas anywhere in the text, so " ￥1,200円 " becomes "1200". The result is not
            // checked to be numeric.
            return s.Trim().Replace("\\", "").Replace("￥", "").Replace("円", "").Replace(",", "");
        }


        /// <summary>
        /// 循環参照処理
        /// </summary>
        /// <param name="startIndex">開始位置（通常は「0」だが途中から始まる参照なら、途中のインデックス番号を入れる）</param>
        /// <param name="length">長さ</param>
        /// <param name="position">現在の位置</param>
        /// <param name="direction">正負転換</param>
        public static int GetCircleNo(int startIndex, int length, int position, int direction)
        {
            // −1 marks an empty range or a position past the last index, startIndex + length − 1.
            if (length < 1)
            {
                return -1;
            }
            if (position > length - 1 + startIndex)
            {
                return -1;
            }
            // With startIndex 1 and length 3 the range is 1–3. Forward from 3 wraps to 1, backward
            // from 1 wraps to 3, and a direction of 0 counts as backward.
            if (direction > 0)
            {
                if (position == length - 1 + startIndex)
                {
                    return startIndex;
                }
                else
                {
                    return position + 1;
                }
            }
            else
            {
                if (position == startIndex)
                {
                    return length - 1 + startIndex;

                }
                else
                {
                    return position - 1;
                }
            }
        }


        /// <summary>
        /// NULLもありえることを前提にcheckStringが整数値かどうかをチェック
        /// </summary>
        public static bool IsInt(string s)
        {
            int i;
            // TryParse returns false without throwing for null, empty text, decimals and values
            // outside the int range.
            return int.TryParse(s, out i);
        }


        /// <summary>
        /// 数値がmin～maxの間に収まっているかを返す
        /// </summary>
        public static bool IsWithin(int number, int min, int max)
        {
            // Both bounds are inclusive: IsWithin(5, 1, 5) is true.
            if (number < min || number > max)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 整数値aとbとを比較し、小さい方を返す
        /// </summary>
        public static int Smaller(int a, int b)
        {
            if (a < b)
            {
                return a;
            }
            else
            {
                return b;
            }
        }


        /// <summary>
        /// 整数値aとbとを比較し、大きい方を返す
        /// </summary>
        public static int Bigger(int a, int b)
        {
            if (a > b)
            {
                return a;
            }
            else
            {
                return b;
            }
        }


        /// <summary>
        /// 四捨五入
        /// </summary>
        /// <param name="value">value:丸める値</param>
        /// <param name="digits">digits:丸める桁する桁数</param>
        public static double Round(double value, int digits)
        {
            // 小数点以下桁数倍の10倍
            double dval = Math.Pow(10, digits);
            
            // 0以上のとき
            if (value > 0)
            {
                // Adding 0.5 before flooring rounds halves away from zero: Round(1.25, 1) is
                // Floor(12.5 + 0.5) / 10 = 1.3. The negative branch mirrors this, so −1.25 becomes
                // −1.3.
                return Math.Floor(value * dval + 0.5) / dval;
            }
            else
            {
                // 0以下のとき
                return Math.Ceiling(value * dval - 0.5) / dval;
            }
        }


        /// <summary>
        /// 数値を丸めて整数として返す
        /// 誤差を解消するため、3.5が4に変換されないのを回避
        /// </summary>
        public static int RoundToInt(double value)
        {
            // AwayFromZero turns 2.5 into 3 and −2.5 into −3, where Math.Round's default would
            // give 2 and −2.
            return (int)Math.Round(value , 0, MidpointRounding.AwayFromZero);

        }

        /// <summary>
        /// 切捨て
        /// </summary>
        /// <param name="value">value:切り捨てる値</param>
        /// <param name="digits">digits:切り捨てる桁数</param>
        public static double RoundDown(double value, int digits)
        {
            // 小数点以下桁数倍の10倍
            double dval = Math.Pow(10, digits);
            // Floor moves toward negative infinity, so positives are truncated (1.29 becomes 1.2
            // at 1 digit) but negatives move away from zero (−1.25 becomes −1.3).
            return Math.Floor(value * dval) / dval;
        }


        //double型or整数型にキャストできるかどうかをチェックする
        public static bool IsNumber(string checkString, bool allowDecimal, bool allowMinus, bool allowBlank)
        {
            // Only the empty string counts as blank; null, even with allowBlank, falls through to
            // the parse and returns false.
            if (allowBlank && checkString == "")
            {
                return true;//NULLを認めるなら認める場合はtrue
            }
            // decimal.Parse checks the overall form under the current culture, and any exception,
            // including one for null input, yields false. The regular expressions then restrict
            // the characters: "1,000", "+5" and " 5" parse but fail every pattern, and "-1.5"
            // fails when allowDecimal is false because of the dot.
            try
            {
                decimal.Parse(checkString);
            }
            catch
            {
                return false;
            }


            // The first pair of tests handles allowMinus true and the second pair allowMinus
            // false, so exactly one pattern decides the result.
            if (allowDecimal & allowMinus)
            {
                return System.Text.RegularExpressions.Regex.IsMatch(checkString, "^[0-9.\\-]+$");
            }
            else if (!allowDecimal & allowMinus)
            {
                return System.Text.RegularExpressions.Regex.IsMatch(checkString, "^[0-9\\-]+$");
            }

            if (allowDecimal && !allowMinus)
            {
                return System.Text.RegularExpressions.Regex.IsMatch(checkString, "^[0-9.]+$");

            }
            else
            {
                return System.Text.RegularExpressions.Regex.IsMatch(checkString, "^[0-9]+$");
            }
        }


        //------------------------------------------------------------------------------
        //
        // リトルエンディアン用のバイト配列に対する整数値の取得
        //
        //--------------------------------------

        // int型に変換する。(signed)
        public static int ToInt32(byte[] byteArray, int index, bool reverse)
        {
            // BitConverter reads in the host's byte order, and reverse flips the copied bytes
            // first. On a little-endian host, bytes 00 00 01 00 read as 65536 without reverse and
            // 256 with it. Only the copy from GetArrayPart is flipped, so byteArray itself is
            // unchanged.
            byte[] data = GetArrayPart(byteArray, index, 4);
            if (reverse) Array.Reverse(data);
            return BitConverter.ToInt32(data, 0);
        }

        // uint型に変換する。(unsigned)
        public static uint ToUInt32(byte[] byteArray, int index, bool reverse)
        {
            // Same steps as ToInt32 but unsigned, so bytes FF FF FF FF read as 4294967295 instead
            // of −1.
            byte[] data = GetArrayPart(byteArray, index, 4);
            if (reverse) Array.Reverse(data);
            return BitConverter.ToUInt32(data, 0);
        }


        // Int16型に変換する。(signed)
        public static Int16 ToInt16(byte[] byteArray, int index, bool reverse)
        {
            // Two-byte signed read: on a little-endian host, bytes 01 00 give 1, or 256 with
            // reverse.
            byte[] data = GetArrayPart(byteArray, index, 2);
            if (reverse) Array.Reverse(data);
            return BitConverter.ToInt16(data, 0);
        }


        // UInt16型に変換する(unsigned)
        public static UInt16 ToUInt16(byte[] byteArray, int index, bool reverse)
        {
            // Unsigned two-byte read, so FF FF gives 65535 rather than −1.
            byte[] data = GetArrayPart(byteArray, index, 2);
            if (reverse) Array.Reverse(data);
            return BitConverter.ToUInt16(data, 0);
        }

        /// <summary>
        /// 配列の指定部分を抜き出して値を返す
        /// </summary>
        /// <param name="byteArray">バイト配列</param>
        /// <param name="index">バイト配列の先頭番号</param>
        /// <param name="length">指定位置から何番目までを取り出す場合</param>
        public static byte[] GetArrayPart(byte[] byteArray, int index, int length)
        {
            // Copies length bytes starting at index into a new array; a range running past the end
            // of byteArray throws IndexOutOfRangeException.
            byte[] data = new byte[length];
            for (int i = 0; i < length; i++)
            {
                data[i] = byteArray[index + i];
            }
            return data;
        }


        //------------------------------------------------------------------------------
        //
        // string型の左右、特定文字で分割して返す用の処理
        //
        //--------------------------------------


        /// <summary>
        /// 左から最初に現れた文字列の左側を返す
        /// </summary>
        /// <param name="str">対象文字列</param>
        /// <param name="splitWord">分割ポイントの文字列</param>
        public static string LeftOfWord(string str, string splitWord)
        {
            // Uses the culture-sensitive string IndexOf; LeftOfWord("a.b.c", ".") is "a".
            int position = str.IndexOf(splitWord);
            if (position == -1)
            {
                // 見つからなかったら引数に渡された文字列をそのまま返す
                return str;
            }
            return str.Substring(0, position);
        }

        /// <summary>
        /// 右から最初に現れた文字列の右側を返す
        /// </summary>
        public static string RightOfWord(string str, string splitWord)
        {
            // Unlike LeftOfWord, a missing splitWord gives null rather than the input.
            // RightOfWord("a.b.c", ".") finds the last dot at index 3 and returns "c", and a
            // splitWord at the very end yields "".
            int position = str.LastIndexOf(splitWord); // split-wordが見つかったかどうか
            if (position == -1) // 見つからない場合（～に対して全く分割がいらないとき
            {
                return null;
            }
            return str.Substring(position + splitWord.Length, str.Length - (position + splitWord.Length));
        }

        public static string[] DivideString(string str, char delimiter)
        {
            // CountChar fixes the number of pieces at delimiter count + 1 before any splitting.
            int split = MyMethods.CountChar(str, delimiter);

            if (split == 0)     // 文字列１、にしか分割できない
            {
                return new string[] { str };
            }
            else if (str.Length == 1) // もし同一文字だけが指定された場合（a,aなど）
            {
                // With at least one delimiter and length 1, the string is the delimiter itself, so
                // it splits into two empty pieces.
                return new string[] { "", "" };
            }

            int head = 0;   // 分解する位置の頭
            int tail = 0;   // 分解する位置の尻尾
            string[] ret = new string[split + 1];

            for (int i = 0; i < split + 1; i++)
            {
                // Each pass takes the text from head up to the next delimiter, or the rest of the
                // string when none is left; "a,,b" gives "a", "" and "b".
                tail = str.IndexOf(delimiter, head);

                if (tail != -1)
                {
                    ret[i] = MyMethods.Mid(str, head, tail - head);
                }
                else    // 最後の分割が終わった場合
                {
                    ret[i] = MyMethods.Mid(str, head, str.Length - head);
                }

                // A delimiter as the last character leaves no text after it, so an empty final
                // piece is written and the loop stops: "a," gives "a" and "".
                if (tail == str.Length - 1)
                {
                    ret[i + 1] = "";
                    break;
                }
                else
                {
                    head = tail + 1;
                }

            }

            return ret;
        }


        /// <summary>
        /// 文字列を指定した区切り文字で分割する（DivideStringと同じ処理）
        /// </summary>
        public static string[] DivideStringDQ(string str, char delimiter)
        {
            // Returns exactly what DivideString returns for the same arguments.
            return DivideString(str, delimiter);
        }


        /// <summary>
        /// 文字列に格納された"Delimiter"のカウント数をチェック
        /// </summary>
        /// <param name="str">対象文字列</param>
        /// <param name="countWord">区切り文字の1</param>
        public static int CountChar(string str, char countWord)
        {
            // Removing every occurrence and comparing lengths gives the count: "a,b,c" with ',' is
            // 5 − 3 = 2.
            return str.Length - str.Replace(countWord.ToString(), "").Length;
        }



        /// <summary>
        /// パスから、所属しているフォルダ名だけを抜き取る
        /// 末尾にもフォルダへの参照文字列があっても利用できる
        /// </summary>
        public static string GetDirectoryName(string filePath)
        {
            // An existing directory path is returned as given. Anything else, including a path
            // that does not exist, is treated as a file and cut to its parent by
            // Path.GetDirectoryName.
            if (IsDirectory(filePath))
            {
                return filePath;
            }
            else
            {   //ファイルパスからフォルダ名を取り出す
                return System.IO.Path.GetDirectoryName(filePath);
            }
        }
        /// <summary>
        /// 指定パスがフォルダだった場合はtrue。ファイルの場合はfalse
        /// </summary>
        public static bool IsDirectory(string filePath)
        {
            // Both checks consult the file system; a path that exists as neither gives false and
            // so counts as a file.
            if (System.IO.File.Exists(filePath))
            {
                return false;
            }
            if (System.IO.Directory.Exists(filePath))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// パスから、末尾の文字列だけを抜き取る
        /// </summary>
        public static string GetThisFolder(string pathName)
        {
            // With no backslash, LastIndexOf gives −1 and the whole string comes back; a trailing
            // backslash gives "", and x\y\z gives z.
            int position = pathName.LastIndexOf("\\");
            return MyMethods.Right(pathName, pathName.Length - position - 1);
        }


        /// <summary>
        /// 指定したフォルダ下にあるフォルダを昇順で取得（かつソートして返す）
        /// </summary>

        public static string[] GetSortedFolders(string pathName)
        {
            // Returns full paths of the immediate subfolders only, ordered by Array.Sort's default
            // culture-aware string comparison.
            string[] folders = System.IO.Directory.GetDirectories(pathName);
            Array.Sort(folders);
            return folders;
        }


        /// <summary>
        /// ファイル名の比較演算モード
        /// </summary>
        public static int CompareFileNameOrder(string x, string y, bool explorerSort)
        {
            // Null sorts before any string, and two nulls compare equal.
            if (x == null)
            {
                return y == null ? 0 : -1;
            }
            else if (y == null)
            {
                return 1;
            }

            // Base names are compared case-insensitively first, and the extension only breaks
            // ties, so "a.txt" comes after "A.log". Results are normalised to −1, 0 or 1.
            int comp = string.Compare(System.IO.Path.GetFileNameWithoutExtension(x), System.IO.Path.GetFileNameWithoutExtension(y), true);
            int ext = string.Compare(System.IO.Path.GetExtension(x), System.IO.Path.GetExtension(y), true);

            if (comp == 0)
            {
                if (ext == 0)
                {
                    return 0;
                }
                else
                {
                    return ext > 0 ? 1 : -1;
                }
            }
            return comp > 0 ? 1 : -1;
        }

        /// <summary>
        /// 指定したControlの子に含まれるすべてのControlを見つける
        /// </summary>
        public static Control[] GetControls(Control control)
        {
            // Depth-first: each child is added and then all its descendants, before the next
            // sibling, so every parent precedes its children.
            ArrayList list = new ArrayList();
            foreach (Control c in control.Controls)
            {
                list.Add(c);
                //再帰処理
                list.AddRange(GetControls(c));
            }
            return (Control[])list.ToArray(typeof(Control));
        }


        // コントロールと座標をチェックしてコントロールの左上座標と縦横で指定した範囲内ならtrueを返す。
        public static bool IsPointInArea(Point topLeft, Size size, Point point)
        {
            // Edges are inclusive: with topLeft (10, 10) and size 20×5, point (30, 15) is inside
            // and (31, 15) is not.
            if (topLeft.X > point.X || topLeft.Y > point.Y || topLeft.X + size.Width < point.X || topLeft.Y + size.Height < point.Y)
            {
                return false;
            }
            return true;
        }

        // コントロールと座標をチェックしてコントロールの左上座標と縦横で指定した範囲と任意バッファで
        // 拡張した範囲内ならtrueを返す。
        public static bool IsPointInArea(Point topLeft, Size size, Point point, int buffer)
        {
            // Every side grows by buffer; with buffer 3 the same area accepts x from 7 to 33.
            if (topLeft.X - buffer > point.X || topLeft.Y - buffer > point.Y || topLeft.X + buffer + size.Width < point.X || topLeft.Y + buffer + size.Height < point.Y)
            {
                return false;
            }
            return true;
        }

        public static string CreateTemporaryFolder(string folderName)
        {   // 作り始めの最初だけ作る
            // The name is folderName followed by DateTime.Now.ToFileTime(), a count of
            // 100-nanosecond intervals, so calls at different ticks get different folders.
            // CreateDirectory does not fail if the folder already exists.
            var directoryName = Path.Combine(
                Path.GetTempPath(),
                folderName + DateTime.Now.ToFileTime().ToString());
            Directory.CreateDirectory(directoryName);

            return directoryName;
        }

        public static void DeleteTemporaryFolder(string temporaryFolder)
        {
            // Deletes recursively, removing everything inside; a missing folder throws
            // DirectoryNotFoundException.
            Directory.Delete(temporaryFolder, true);

        }

    }

}
