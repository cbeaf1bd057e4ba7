/*
 * Extension helpers for parity and bit tests, plus a temp-path generator. The generator falls back
 * to the temp directory and a 32-digit GUID when Path.GetTempFileName fails, and only the first
 * kind of path refers to an existing file.
 */
using System;
using System.Globalization;
using System.IO;

namespace Raporty
{
    public static class Tools
    {

        public static bool IsEven(this int a)
        {
            return (a & 1) == 0;
        }

        public static bool IsbitSet<T>(this T t, int pos) where T : struct, IConvertible
        {
            // 1 << pos is an int shift, so pos is taken modulo 32.
            return (t.ToInt64(CultureInfo.CurrentCulture) & (1 << pos)) != 0;
        }

        public static string GenerateRandomTempFileName()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                _ = sb.Append(Path.GetTempFileName());
                return sb.ToString();
            }
            catch
            {
                _ = sb.Clear().Append(Path.GetTempPath()).Append("\\").Append(Guid.NewGuid().ToString("N"));
                return sb.ToString();
            }
        }

    }
}
