/*
 * Serves fixed strings from one byte array that the static constructor transforms in place, byte
 * by byte, when the class is first used. Each accessor names a fixed offset and length in that
 * array, decodes the slice as UTF-8 on first use and keeps the result in the cache slot for its
 * token. Later calls return the cached string.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Strings
{
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
internal class StringTable
{ 
	/// <summary>
	/// Offsets are fixed by hand, so changing the table means recomputing every offset and length
	/// that follows.
	/// </summary>
	internal static byte[] encodedData;
	/// <summary>
	/// Holds one slot per accessor, indexed by token; a null slot means not yet decoded.
	/// </summary>
	internal static string[] cache = new string[19];
		
	/// <summary>
	/// Token, offset and length must agree with the accessor that calls it; the cache write has no
	/// lock, so two threads may both decode but store equal strings.
	/// </summary>
	private static string Decode(int token, int offset, int length)
	{
		string tmp = System.Text.Encoding.UTF8.GetString(encodedData, offset, length);
		cache[token] = tmp;
		return tmp;
	}
	
	public static string EmptyText() {
		return cache[0] ?? Decode(0, 0, 0);
	}
	public static string LicenseFormat() {
		return cache[1] ?? Decode(1, 0, 30);
	}
	public static string ComputerIdPrefix() {
		return cache[2] ?? Decode(2, 30, 55);
	}
	public static string ExpiryFormat() {
		return cache[3] ?? Decode(3, 85, 24);
	}
	public static string DateFormat() {
		return cache[4] ?? Decode(4, 109, 10);
	}
	public static string ComputerIdFormat() {
		return cache[5] ?? Decode(5, 119, 19);
	}
	public static string StationsHeader() {
		return cache[6] ?? Decode(6, 138, 15);
	}
	public static string DistrictsHeader() {
		return cache[7] ?? Decode(7, 153, 12);
	}
	public static string ProductsHeader() {
		return cache[8] ?? Decode(8, 165, 13);
	}
	public static string WmiQuery() {
		return cache[9] ?? Decode(9, 178, 10);
	}
	public static string WmiScope() {
		return cache[10] ?? Decode(10, 188, 29);
	}
	public static string FirstWmiProperty() {
		return cache[11] ?? Decode(11, 217, 6);
	}
	public static string SecondWmiProperty() {
		return cache[12] ?? Decode(12, 223, 11);
	}
	public static string ComputerIdErrorPrefix() {
		return cache[13] ?? Decode(13, 234, 47);
	}
	public static string SignatureHashAlgorithm() {
		return cache[14] ?? Decode(14, 281, 6);
	}
	public static string HexByteFormat() {
		return cache[15] ?? Decode(15, 287, 2);
	}
	public static string UnusedStringOne() {
		return cache[16] ?? Decode(16, 289, 16);
	}
	public static string UnusedStringTwo() {
		return cache[17] ?? Decode(17, 305, 12);
	}
	public static string UnusedStringThree() {
		return cache[18] ?? Decode(18, 317, 15);
	}
	static StringTable() {
		encodedData = new byte[]{167, 161, 228, 192, 205, 202, 194, 206, 200, 194, 128, 207, 212, 157, 132, 222, 138, 198, 181, 179, 218, 211, 221, 135, 146, 200, 129, 204, 187, 189, 246, 199, 235, 224, 168, 229, 251, 237, 172, 227, 235, 230, 247, 68, 4, 230, 65, 30, 249, 242, 239, 224, 190, 239, 240, 244, 249, 179, 234, 177, 250, 254, 247, 240, 132, 136, 130, 45, 107, 226, 230, 164, 134, 195, 139, 142, 139, 151, 145, 145, 159, 137, 153, 195, 222, 242, 246, 185, 147, 135, 145, 209, 129, 150, 49, 73, 164, 164, 13, 82, 173, 166, 246, 237, 185, 243, 189, 204, 204, 190, 189, 188, 163, 246, 149, 148, 243, 187, 184, 208, 216, 154, 148, 241, 189, 184, 185, 165, 95, 95, 77, 91, 79, 21, 12, 86, 18, 94, 45, 43, 117, 83, 69, 75, 85, 76, 81, 74, 85, 94, 6, 48, 56, 62, 58, 97, 89, 64, 93, 84, 126, 114, 50, 4, 4, 2, 6, 93, 112, 108, 100, 116, 109, 115, 125, 63, 23, 17, 106, 118, 113, 107, 64, 94, 91, 94, 70, 35, 69, 82, 88, 80, 41, 63, 72, 67, 78, 41, 62, 34, 47, 67, 55, 8, 8, 84, 86, 58, 42, 9, 23, 26, 27, 12, 15, 18, 0, 53, 17, 28, 31, 27, 13, 37, 56, 36, 43, 44, 61, 60, 35, 63, 11, 39, 1, 47, 102, 34, 54, 55, 53, 41, 120, 54, 61, 60, 41, 47, 32, 54, 52, 113, 33, 63, 61, 57, 207, 139, 217, 220, 203, 221, 213, 196, 204, 196, 128, 199, 201, 213, 132, 242, 247, 242, 152, 221, 223, 203, 221, 135, 146, 224, 248, 240, 132, 130, 130, 205, 184, 255, 225, 228, 235, 161, 251, 228, 236, 231, 239, 246, 245, 169, 231, 234, 247, 235, 247, 246, 242, 177, 242, 233, 226, 189, 255, 227, 241, 227, 253, 248, 143, 198, 137, 199, 128, 134, 159, 153, 204, 132, 143, 151};
		for (int x = 0; x < encodedData.Length; x++) {
			// The XOR value for each byte depends on its index, so bytes cannot be moved or
			// inserted without changing every later byte.
			encodedData[x] = (byte)(encodedData[x] ^ x ^ 170);
		}
	}
}
}
