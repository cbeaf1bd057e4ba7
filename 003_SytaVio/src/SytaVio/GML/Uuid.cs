using System;
using System.Text;

namespace SytaVio.GML
{
    /// <summary>
    /// Struktura reprezentująca identyfikator unikalny 128 bitowy zgodny z normą: 
    /// ISO/IEC 9834-8
    /// od wersji 5.0 PZGIK zdefiniowano typ danych xKHT:EGI_IdentyfikatorKHT jako typ danych ciągu znaków GML 3.2.1.
    /// Typ ewoluuje w kierunku typu komplesowego xKHT:Uuid i w wersji 1.0.0 ma postać:
    /// <complexType>
    ///     <simpleContent>
    ///         <extension base="gmd:CharacterString">
    ///             <attribute name="version" fixed="4" type="positiveInteger/>
    ///             <attribute name="variant" fixed="1" type="integer"/>
    ///         </extension>
    ///     </simpleContent>
    /// </complexType>
    /// Co wynika z faktu, że większość temtów umieszcza te pola również w atrybutach.
    /// </summary>
    public struct Uuid : IEquatable<Uuid>
    {
        /// <summary>
        /// The least significant 64 bits of this UUID's 128 bit value.
        /// </summary>
        private readonly long
            xLSB;   // Lower

        /// <summary>
        /// The most significant 64 bits of this UUID's 128 bit value.
        /// </summary>
        private readonly long
            xMSB;   // Higher

        /// <summary>
        /// Totests whether some object is "equal" to this one.
        /// </summary>
        /// <param name="obj">the reference object with which to compare</param>
        /// <returns>true if this object is the same as the obj argument, false otherwise</returns><p>
        /// Two UUIDs are equal when both most and least signigicant 64 bits are equal.
        /// </p>
        public override bool Equals(Object obj)
        {
            // Only a boxed Uuid can compare equal; a boxed System.Guid fails the type test and
            // returns false, although Guid converts implicitly to Uuid.
            if ((obj == null) || !(obj is Uuid))
            {
                return false;
            }

            Uuid uuid = (Uuid)obj;

            return Equals(uuid);
        }

        /// <summary>
        /// Totests whether some other UUID is "equal" to this one.
        /// </summary>
        /// <param name="uuid">the base UUID</param>
        /// <returns>true whether the two UUIDs are equal false otherwise</returns><p>
        /// Two UUIDs are equal when both most and least signigicant 64 bits are equal.
        /// </p>
        public bool Equals(Uuid uuid)
        {
            // Two values are equal only when both 64-bit halves match; this is the single equality
            // rule that the operators and Equals(object) all reach.
            return (xMSB == uuid.xMSB) && (xLSB == uuid.xLSB);
        }

        /// <summary>
        /// Returns a hash code for this UUID.
        /// </summary>
        /// <returns>used to generate a hash code</returns>
        public override int GetHashCode()
        {
            // Hashing goes through the Guid conversion, which is a one-to-one byte reordering, so
            // equal Uuids always give equal hash codes.
            return ((System.Guid)this).GetHashCode();
        }

        /// <summary>
        /// Returns a string containing hex digits and hyphens that represents this UUID.
        /// </summary>
        /// <returns>a string reprresentation of this UUID</returns>
        public override string ToString()
        {
            // Guid.ToString() gives the "D" form: 32 lowercase hex digits in 8-4-4-4-12 groups.
            // Because of the byte order used by the conversion, the digits read the 128-bit value
            // from the top of the MSB down to the bottom of the LSB.
            return ((System.Guid)this).ToString();
        }

        #region properties
        /// <summary>
        /// Constructs a new UUID using the specified most and least significant bits.
        /// </summary>
        /// <param name="mostSignificantBits">the most significant bits of the new UUID</param>
        /// <param name="leastSignificantBits">the least significant bits of the new UUID</param>
        public Uuid(long mostSignificantBits, long leastSignificantBits)
        {
            this.xMSB = mostSignificantBits;
            this.xLSB = leastSignificantBits;
        }

        /// <summary>
        /// Returns the least significant 64 bits of this UUID's 128 bit value.
        /// </summary>
        public long LeastSignificantBits
        {
            get
            {
                return xLSB;
            }
        }

        /// <summary>
        /// Returns the most significant 64 bits of this UUID's 128 bit value.
        /// </summary>
        public long MostSignificantBits
        {
            get
            {
                return xMSB;
            }
        }
        #endregion

        #region object equality logic
        /// <summary>
        /// Returns true if both UUIDs are the same, otherwise false.
        /// </summary>
        /// <param name="a">the first UUID</param>
        /// <param name="b">the second UUID</param>
        /// <returns>true when first is equal to second, false otherwise</returns>
        public static bool operator ==(Uuid a, Uuid b)
        {
            return a.Equals(b);
        }

        /// <summary>
        /// Returns true if first UUID is different form the second, otherwise false.
        /// </summary>
        /// <param name="a">the first UUID</param>
        /// <param name="b">the second UUID</param>
        /// <returns>true when first is not equal to second, false otherwise</returns>
        public static bool operator !=(Uuid a, Uuid b)
        {
            return !a.Equals(b);
        }
        #endregion

        #region implicit convert
        /// <summary>
        /// Converts UUID value into a Globally Unique Identifier format.
        /// </summary>
        /// <param name="uuid">the UUID value</param>
        /// <returns>value in Globally Unique Identifier format</returns>
        /// <remarks>The GUID structure contains an explicit layout:
        /// Data1 and Data2 compacted into the MSB and Data3 and (part of) Data4 compacted into the LSB.
        /// Data3 top nibble contains the UUID version (as such the version is not directly accessible).
        /// http://stackoverflow.com/questions/12465876/c-net-system-guid-conversion-in-embedded-resources for more details.
        /// </remarks>
        public static explicit operator System.Guid(Uuid uuid)
        {
            // The default value maps to default(Guid), and the reverse conversion maps it back, so
            // both defaults round-trip onto each other.
            if (uuid == default(Uuid))
            {
                return default(Guid);
            }

            // BitConverter uses the machine byte order. The index mapping below assumes
            // little-endian order, where index 0 is the lowest byte of the long.
            byte[] msb = BitConverter.GetBytes(uuid.xMSB);
            byte[] lsb = BitConverter.GetBytes(uuid.xLSB);

            // Guid(byte[]) reads Data1 (4 bytes) and Data2 and Data3 (2 bytes each) little-endian,
            // then Data4 as is. For example, MSB 0x0011223344556677 and LSB 0x8899AABBCCDDEEFF
            // give "00112233-4455-6677-8899-aabbccddeeff".
            Guid guid = new Guid(new byte[] {
                msb[4], msb[5],         // lowest 2 bytes
                msb[6], msb[7],         // next 2 bytes
                msb[2], msb[3],         // 2 bytes to mix-in the version
                msb[0], msb[1],
                lsb[7], lsb[6], lsb[5], lsb[4],
                lsb[3], lsb[2], lsb[1], lsb[0] });

            return guid;
        }

        /// <summary>
        /// Converts Globally Unique Identifier into a UUID format.
        /// </summary>
        /// <param name="value">the GUID formatted value</param>
        /// <returns>value in UUID formatt</returns>
        /// <remarks>The GUID structure contains an explicit layout:
        /// Data1 and Data2 compacted into the MSB and Data3 and (part of) Data4 compacted into the LSB.
        /// Data3 top nibble contains the UUID version (as such the version is not directly accessible).
        /// http://stackoverflow.com/questions/12465876/c-net-system-guid-conversion-in-embedded-resources for more details.</remarks>
        public static implicit operator Uuid(Guid value)
        {
            if (value == default(Guid))
            {
                return default(Uuid);
            }

            // ToByteArray returns the same layout that the Guid(byte[]) constructor reads, so the
            // shuffle below is the exact inverse of the one in the explicit operator.
            byte[] guidBytes = value.ToByteArray();

            // Bytes 0..7 rebuild the MSB from Data3 (low 16 bits), Data2 (bits 16-31) and Data1
            // (high 32 bits). Bytes 8..15 hold Data4 reversed, so the LSB keeps the Data4 bytes
            // from high to low.
            byte[] uuidBytes = new byte[] {
                guidBytes[6], guidBytes[7],     // lowest 2 bytes of guid
                guidBytes[4], guidBytes[5],     // next 2 bytes of guid, mixed with the version(in the top nibble of the third byte).
                guidBytes[0], guidBytes[1],     // lowest byte here is the highest byte of Data2, Data3 was already zeroed out.
                guidBytes[2], guidBytes[3],     // no need to shift, it would be a data loss anyway; lowest byte there is the highest byte of the lowest group(Data3+Data4(0...1)).
                guidBytes[15], guidBytes[14], guidBytes[13], guidBytes[12],
                guidBytes[11], guidBytes[10], guidBytes[9], guidBytes[8] };

            // The two halves are read at offsets 0 and 8 in the same machine byte order that
            // GetBytes wrote, which keeps Guid -> Uuid -> Guid lossless.
            return new Uuid(BitConverter.ToInt64(uuidBytes, 0), BitConverter.ToInt64(uuidBytes, 8));
        }
        #endregion

        /// <summary>
        /// Create UUID from its string representation.
        /// </summary>
        /// <param name="input">formatted representation of UUID value</param>
        /// <returns>UUID value encaputrated from input string</returns>
        public static Uuid FromString(string input)
        {
            // Guid.Parse accepts the usual D, N, B, P and X text forms. It throws
            // ArgumentNullException for null and FormatException for other text, and never records
            // a Blad.
            return Guid.Parse(input);
        }
    }
}
