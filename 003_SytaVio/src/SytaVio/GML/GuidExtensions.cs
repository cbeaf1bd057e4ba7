/*
 * Converts a Guid between two byte layouts by reordering the bytes that ToByteArray returns. The
 * first four bytes are reversed, the next two pairs are swapped, and the last eight are copied
 * unchanged.
 */
using System;

namespace SytaVio.GML;

public static class GuidExtensions
{
    /// <summary>
    /// Konwersja GUID'a z formatu Java do .NET
    /// </summary>
    public static Guid ToLittleEndian(this Guid javaGuid)
    {
        var bGuid = new byte[16];
        byte[] bJavaGuid = javaGuid.ToByteArray();

        for (int i = 8; i < 16; i++)
            bGuid[i] = bJavaGuid[i];

        // Both methods apply this same permutation, so each undoes the other. Example: bytes 00 01
        // 02 03 04 05 06 07 become 03 02 01 00 05 04 07 06.
        bGuid[3] = bJavaGuid[0];
        bGuid[2] = bJavaGuid[1];
        bGuid[1] = bJavaGuid[2];
        bGuid[0] = bJavaGuid[3];

        bGuid[5] = bJavaGuid[4];
        bGuid[4] = bJavaGuid[5];

        bGuid[6] = bJavaGuid[7];
        bGuid[7] = bJavaGuid[6];

        return new Guid(bGuid);
    }

    /// <summary>
    /// Konwersja GUID'a z formatu .NET do Java
    /// </summary>
    public static Guid ToBigEndian(this Guid netGuid)
    {
        var bGuid = new byte[16];
        byte[] bNetGuid = netGuid.ToByteArray();

        for (int i = 8; i < 16; i++)
            bGuid[i] = bNetGuid[i];

        bGuid[0] = bNetGuid[3];
        bGuid[1] = bNetGuid[2];
        bGuid[2] = bNetGuid[1];
        bGuid[3] = bNetGuid[0];

        bGuid[4] = bNetGuid[5];
        bGuid[5] = bNetGuid[4];

        bGuid[6] = bNetGuid[7];
        bGuid[7] = bNetGuid[6];

        return new Guid(bGuid);
    }
}
