namespace LicenseManager
{
    using System;

    internal static class Tools
    {
        // The current date that the licence is checked against.
        public static DateTime RequestMultipleTimes()
        {
            return DateTime.Now;
        }

        // Each byte of data xored with the key, repeated over the data's length.
        public static byte[] Xor(byte[] key, byte[] data)
        {
            var result = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                result[i] = (byte)(data[i] ^ key[i % key.Length]);
            }
            return result;
        }
    }
}
