/*
 * Turns fixed byte ranges of one shared UTF-8 buffer into strings and hands them out through
 * parameterless static accessors, each tied to one slot of a shared string array. For slots 0 to
 * 353 an accessor returns the slot when it is already filled and otherwise calls DecodeAndCache
 * with that slot's offset and length, which decodes the range, stores the result and returns it,
 * so later calls skip the decode. Those byte ranges sit end to end, covering offsets 0 through
 * 8998 with no gap or overlap. The accessors for slots 359 up to 2442 only read their slot and
 * never decode, so they return whatever was stored there, or null. Both static arrays must be
 * assigned before the first accessor call, since neither is created here, and the slots above 353
 * must be filled before their accessors are read.
 */
using System.Text;

namespace Schema
{
    using System.Runtime.InteropServices;
    using System.Text;

    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal partial class StringTable
    {
        /// <summary>
        /// Holds the UTF-8 bytes every decoding accessor reads from; it must be assigned and at
        /// least 8999 bytes long, because the last range ends at offset 8999, or Encoding.GetString
        /// throws ArgumentNullException for a null array and ArgumentOutOfRangeException for ranges
        /// past its end. Changing its contents after a slot has been decoded has no effect on that
        /// slot, since the cached string is returned from then on.
        /// </summary>
        internal static byte[] EncodedBytes;

        /// <summary>
        /// Indexed by slot number, where a null entry in slots 0 to 353 means not yet decoded; its
        /// length must exceed the highest slot read, 2442, or that read throws
        /// IndexOutOfRangeException. Every accessor reads it, while DecodeAndCache is the only
        /// method here that writes to it, and only for slots 0 to 353.
        /// </summary>
        internal static string[] StringCache;

        /// <summary>
        /// Decodes length bytes at offset as UTF-8, stores the string in slot index and returns it,
        /// so the caller's ?? check finds the slot filled next time. Callers pass offset and length
        /// as literal constants; a range running past the buffer end throws before anything is
        /// stored, leaving the slot null so the next call tries again.
        /// </summary>
        private static string DecodeAndCache(int index, int offset, int length)
        {
            // Length counts bytes, not characters: a multibyte UTF-8 sequence yields fewer chars
            // than bytes, and an invalid or cut-off sequence becomes the replacement character
            // under Encoding.UTF8's default fallback instead of throwing.
            string value = Encoding.UTF8.GetString(StringTable.EncodedBytes, offset, length);
            // Storing before returning is what makes the cache work; two threads racing on an
            // empty slot each decode the same range and store equal strings, the later write
            // replacing the earlier one, so callers may see different string instances with the
            // same content.
            StringTable.StringCache[index] = value;
            // Returning the freshly decoded value, not rereading the slot, means the first caller
            // gets its own decoded string even if another thread has just overwritten the slot.
            return value;
        }

        /// <summary>
        /// Shows the pattern every accessor through slot 353 follows: the ?? returns the cached
        /// string when present and decodes only on a null slot, so here 4 bytes from offset 0 are
        /// decoded once and then served from StringCache[0].
        /// </summary>
        public static string CachedString0()
        {
            return StringTable.StringCache[0] ?? StringTable.DecodeAndCache(0, 0, 4);
        }

        /// <summary>
        /// Decodes 57 bytes from offset 4 on the first call; the range stops before 61, where slot
        /// 2 begins, so ranges stay back to back.
        /// </summary>
        public static string CachedString1()
        {
            return StringTable.StringCache[1] ?? StringTable.DecodeAndCache(1, 4, 57);
        }

        /// <summary>
        /// Slot 2 spans offsets 61 up to 64, just 3 bytes, decoded once and then served from
        /// StringCache[2].
        /// </summary>
        public static string CachedString2()
        {
            return StringTable.StringCache[2] ?? StringTable.DecodeAndCache(2, 61, 3);
        }

        /// <summary>
        /// A null StringCache[3] triggers decoding 48 bytes at 64; 64 plus 48 gives 112, the offset
        /// slot 4 uses.
        /// </summary>
        public static string CachedString3()
        {
            return StringTable.StringCache[3] ?? StringTable.DecodeAndCache(3, 64, 48);
        }

        /// <summary>
        /// Range 112 to 116, 4 bytes; once decoded the string stays in slot 4 and the ?? skips
        /// DecodeAndCache.
        /// </summary>
        public static string CachedString4()
        {
            return StringTable.StringCache[4] ?? StringTable.DecodeAndCache(4, 112, 4);
        }

        /// <summary>
        /// Decodes 73 bytes from offset 116 on the first call; the range stops before 189, where
        /// slot 6 starts.
        /// </summary>
        public static string CachedString5()
        {
            return StringTable.StringCache[5] ?? StringTable.DecodeAndCache(5, 116, 73);
        }

        /// <summary>
        /// Slot 6 spans offsets 189 up to 193, 4 bytes, filled once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString6()
        {
            return StringTable.StringCache[6] ?? StringTable.DecodeAndCache(6, 189, 4);
        }

        /// <summary>
        /// A null StringCache[7] triggers decoding 69 bytes at 193; 193 plus 69 gives 262, slot 8's
        /// offset.
        /// </summary>
        public static string CachedString7()
        {
            return StringTable.StringCache[7] ?? StringTable.DecodeAndCache(7, 193, 69);
        }

        /// <summary>
        /// Range 262 to 265, 3 bytes; once stored the string is returned directly on every later
        /// call.
        /// </summary>
        public static string CachedString8()
        {
            return StringTable.StringCache[8] ?? StringTable.DecodeAndCache(8, 262, 3);
        }

        /// <summary>
        /// Decodes 49 bytes from offset 265 the first time; the range ends before 314, the start of
        /// slot 10.
        /// </summary>
        public static string CachedString9()
        {
            return StringTable.StringCache[9] ?? StringTable.DecodeAndCache(9, 265, 49);
        }

        /// <summary>
        /// Slot 10 spans offsets 314 up to 318, 4 bytes, decoded once into StringCache[10].
        /// </summary>
        public static string CachedString10()
        {
            return StringTable.StringCache[10] ?? StringTable.DecodeAndCache(10, 314, 4);
        }

        /// <summary>
        /// A null StringCache[11] triggers decoding 65 bytes at 318; 318 plus 65 gives 383, where
        /// slot 12 begins.
        /// </summary>
        public static string CachedString11()
        {
            return StringTable.StringCache[11] ?? StringTable.DecodeAndCache(11, 318, 65);
        }

        /// <summary>
        /// Range 383 to 387, 4 bytes; after the first decode the ?? returns the cached value.
        /// </summary>
        public static string CachedString12()
        {
            return StringTable.StringCache[12] ?? StringTable.DecodeAndCache(12, 383, 4);
        }

        /// <summary>
        /// Decodes 30 bytes from offset 387 on first use; the range stops before 417, slot 14's
        /// offset.
        /// </summary>
        public static string CachedString13()
        {
            return StringTable.StringCache[13] ?? StringTable.DecodeAndCache(13, 387, 30);
        }

        /// <summary>
        /// Slot 14 spans offsets 417 up to 421, 4 bytes, decoded once and then served from the
        /// cache.
        /// </summary>
        public static string CachedString14()
        {
            return StringTable.StringCache[14] ?? StringTable.DecodeAndCache(14, 417, 4);
        }

        /// <summary>
        /// A null StringCache[15] triggers decoding 32 bytes at 421; 421 plus 32 gives 453, the
        /// next slot's start.
        /// </summary>
        public static string CachedString15()
        {
            return StringTable.StringCache[15] ?? StringTable.DecodeAndCache(15, 421, 32);
        }

        /// <summary>
        /// Range 453 to 457, 4 bytes; the decoded string stays in slot 16 for all later calls.
        /// </summary>
        public static string CachedString16()
        {
            return StringTable.StringCache[16] ?? StringTable.DecodeAndCache(16, 453, 4);
        }

        /// <summary>
        /// Decodes 32 bytes from offset 457 the first time; the range ends before 489, where slot
        /// 18 starts.
        /// </summary>
        public static string CachedString17()
        {
            return StringTable.StringCache[17] ?? StringTable.DecodeAndCache(17, 457, 32);
        }

        /// <summary>
        /// Slot 18 spans offsets 489 up to 493, 4 bytes, filled once and then returned from
        /// StringCache[18].
        /// </summary>
        public static string CachedString18()
        {
            return StringTable.StringCache[18] ?? StringTable.DecodeAndCache(18, 489, 4);
        }

        /// <summary>
        /// A null StringCache[19] triggers decoding 32 bytes at 493; 493 plus 32 gives 525, slot
        /// 20's offset.
        /// </summary>
        public static string CachedString19()
        {
            return StringTable.StringCache[19] ?? StringTable.DecodeAndCache(19, 493, 32);
        }

        /// <summary>
        /// Range 525 to 529, 4 bytes; once decoded the ?? skips the decode on every later call.
        /// </summary>
        public static string CachedString20()
        {
            return StringTable.StringCache[20] ?? StringTable.DecodeAndCache(20, 525, 4);
        }

        /// <summary>
        /// Decodes 41 bytes from offset 529 on the first call; the range stops before 570, the
        /// start of slot 22.
        /// </summary>
        public static string CachedString21()
        {
            return StringTable.StringCache[21] ?? StringTable.DecodeAndCache(21, 529, 41);
        }

        /// <summary>
        /// Slot 22 spans offsets 570 up to 574, 4 bytes, decoded once into the cache.
        /// </summary>
        public static string CachedString22()
        {
            return StringTable.StringCache[22] ?? StringTable.DecodeAndCache(22, 570, 4);
        }

        /// <summary>
        /// A null StringCache[23] triggers decoding 32 bytes at 574; 574 plus 32 gives 606, where
        /// slot 24 begins.
        /// </summary>
        public static string CachedString23()
        {
            return StringTable.StringCache[23] ?? StringTable.DecodeAndCache(23, 574, 32);
        }

        /// <summary>
        /// Range 606 to 610, 4 bytes; after the first call the cached string is returned as is.
        /// </summary>
        public static string CachedString24()
        {
            return StringTable.StringCache[24] ?? StringTable.DecodeAndCache(24, 606, 4);
        }

        /// <summary>
        /// Decodes 32 bytes from offset 610 the first time; the range ends before 642, slot 26's
        /// offset.
        /// </summary>
        public static string CachedString25()
        {
            return StringTable.StringCache[25] ?? StringTable.DecodeAndCache(25, 610, 32);
        }

        /// <summary>
        /// Slot 26 spans offsets 642 up to 648, 6 bytes, decoded once and then served from
        /// StringCache[26].
        /// </summary>
        public static string CachedString26()
        {
            return StringTable.StringCache[26] ?? StringTable.DecodeAndCache(26, 642, 6);
        }

        /// <summary>
        /// A null StringCache[27] triggers decoding 28 bytes at 648; 648 plus 28 gives 676, the
        /// next slot's start.
        /// </summary>
        public static string CachedString27()
        {
            return StringTable.StringCache[27] ?? StringTable.DecodeAndCache(27, 648, 28);
        }

        /// <summary>
        /// Range 676 to 681, 5 bytes; once stored, slot 28 answers every later call without
        /// decoding.
        /// </summary>
        public static string CachedString28()
        {
            return StringTable.StringCache[28] ?? StringTable.DecodeAndCache(28, 676, 5);
        }

        /// <summary>
        /// Decodes 19 bytes from offset 681 on first use; the range stops before 700, where slot 30
        /// starts.
        /// </summary>
        public static string CachedString29()
        {
            return StringTable.StringCache[29] ?? StringTable.DecodeAndCache(29, 681, 19);
        }

        /// <summary>
        /// Slot 30 spans offsets 700 up to 703, 3 bytes, filled once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString30()
        {
            return StringTable.StringCache[30] ?? StringTable.DecodeAndCache(30, 700, 3);
        }

        /// <summary>
        /// A null StringCache[31] triggers decoding 7 bytes at 703; 703 plus 7 gives 710, slot 32's
        /// offset.
        /// </summary>
        public static string CachedString31()
        {
            return StringTable.StringCache[31] ?? StringTable.DecodeAndCache(31, 703, 7);
        }

        /// <summary>
        /// Range 710 to 714, 4 bytes; the ?? returns the cached string after the first decode.
        /// </summary>
        public static string CachedString32()
        {
            return StringTable.StringCache[32] ?? StringTable.DecodeAndCache(32, 710, 4);
        }

        /// <summary>
        /// Decodes 9 bytes from offset 714 the first time; the range ends before 723, the start of
        /// slot 34.
        /// </summary>
        public static string CachedString33()
        {
            return StringTable.StringCache[33] ?? StringTable.DecodeAndCache(33, 714, 9);
        }

        /// <summary>
        /// Slot 34 spans offsets 723 up to 726, 3 bytes, decoded once into StringCache[34].
        /// </summary>
        public static string CachedString34()
        {
            return StringTable.StringCache[34] ?? StringTable.DecodeAndCache(34, 723, 3);
        }

        /// <summary>
        /// A null StringCache[35] triggers decoding 29 bytes at 726; 726 plus 29 gives 755, where
        /// slot 36 begins.
        /// </summary>
        public static string CachedString35()
        {
            return StringTable.StringCache[35] ?? StringTable.DecodeAndCache(35, 726, 29);
        }

        /// <summary>
        /// Range 755 to 757, only 2 bytes; once decoded the string stays cached in slot 36.
        /// </summary>
        public static string CachedString36()
        {
            return StringTable.StringCache[36] ?? StringTable.DecodeAndCache(36, 755, 2);
        }

        /// <summary>
        /// Decodes 3 bytes from offset 757 on the first call; the range stops before 760, slot 38's
        /// offset.
        /// </summary>
        public static string CachedString37()
        {
            return StringTable.StringCache[37] ?? StringTable.DecodeAndCache(37, 757, 3);
        }

        /// <summary>
        /// Slot 38 spans offsets 760 up to 763, 3 bytes, decoded once and then served from the
        /// cache.
        /// </summary>
        public static string CachedString38()
        {
            return StringTable.StringCache[38] ?? StringTable.DecodeAndCache(38, 760, 3);
        }

        /// <summary>
        /// A null StringCache[39] triggers decoding 3 bytes at 763; 763 plus 3 gives 766, the next
        /// slot's start.
        /// </summary>
        public static string CachedString39()
        {
            return StringTable.StringCache[39] ?? StringTable.DecodeAndCache(39, 763, 3);
        }

        /// <summary>
        /// Range 766 to 769, 3 bytes; after the first call slot 40 is returned without decoding.
        /// </summary>
        public static string CachedString40()
        {
            return StringTable.StringCache[40] ?? StringTable.DecodeAndCache(40, 766, 3);
        }

        /// <summary>
        /// Decodes 3 bytes from offset 769 the first time; the range ends before 772, where slot 42
        /// starts.
        /// </summary>
        public static string CachedString41()
        {
            return StringTable.StringCache[41] ?? StringTable.DecodeAndCache(41, 769, 3);
        }

        /// <summary>
        /// Slot 42 spans offsets 772 up to 777, 5 bytes, filled once and then returned from
        /// StringCache[42].
        /// </summary>
        public static string CachedString42()
        {
            return StringTable.StringCache[42] ?? StringTable.DecodeAndCache(42, 772, 5);
        }

        /// <summary>
        /// A null StringCache[43] triggers decoding 3 bytes at 777; 777 plus 3 gives 780, slot 44's
        /// offset.
        /// </summary>
        public static string CachedString43()
        {
            return StringTable.StringCache[43] ?? StringTable.DecodeAndCache(43, 777, 3);
        }

        /// <summary>
        /// Range 780 to 783, 3 bytes; once stored the ?? short-circuits every later call.
        /// </summary>
        public static string CachedString44()
        {
            return StringTable.StringCache[44] ?? StringTable.DecodeAndCache(44, 780, 3);
        }

        /// <summary>
        /// Decodes 3 bytes from offset 783 on first use; the range stops before 786, the start of
        /// slot 46.
        /// </summary>
        public static string CachedString45()
        {
            return StringTable.StringCache[45] ?? StringTable.DecodeAndCache(45, 783, 3);
        }

        /// <summary>
        /// Slot 46 spans offsets 786 up to 789, 3 bytes, decoded once into the cache.
        /// </summary>
        public static string CachedString46()
        {
            return StringTable.StringCache[46] ?? StringTable.DecodeAndCache(46, 786, 3);
        }

        /// <summary>
        /// A null StringCache[47] triggers decoding 2 bytes at 789; 789 plus 2 gives 791, where
        /// slot 48 begins.
        /// </summary>
        public static string CachedString47()
        {
            return StringTable.StringCache[47] ?? StringTable.DecodeAndCache(47, 789, 2);
        }

        /// <summary>
        /// Range 791 to 794, 3 bytes; the decoded string stays in slot 48 for later calls.
        /// </summary>
        public static string CachedString48()
        {
            return StringTable.StringCache[48] ?? StringTable.DecodeAndCache(48, 791, 3);
        }

        /// <summary>
        /// The longest range of all, 724 bytes from offset 794, ending before 1518; decoding it
        /// only once saves the most work of any slot.
        /// </summary>
        public static string CachedString49()
        {
            return StringTable.StringCache[49] ?? StringTable.DecodeAndCache(49, 794, 724);
        }

        /// <summary>
        /// A zero length at offset 1518 makes GetString return an empty string, which is not null,
        /// so the ?? short-circuits after the first call like any other slot; slot 51 starts at the
        /// same offset 1518.
        /// </summary>
        public static string CachedString50()
        {
            return StringTable.StringCache[50] ?? StringTable.DecodeAndCache(50, 1518, 0);
        }

        /// <summary>
        /// Decodes 4 bytes from offset 1518, the same start as slot 50 because that range is empty;
        /// this range ends before 1522.
        /// </summary>
        public static string CachedString51()
        {
            return StringTable.StringCache[51] ?? StringTable.DecodeAndCache(51, 1518, 4);
        }

        /// <summary>
        /// Slot 52 spans offsets 1522 up to 1532, 10 bytes, decoded once and then served from the
        /// cache.
        /// </summary>
        public static string CachedString52()
        {
            return StringTable.StringCache[52] ?? StringTable.DecodeAndCache(52, 1522, 10);
        }

        /// <summary>
        /// A null StringCache[53] triggers decoding 10 bytes at 1532; 1532 plus 10 gives 1542, slot
        /// 54's offset.
        /// </summary>
        public static string CachedString53()
        {
            return StringTable.StringCache[53] ?? StringTable.DecodeAndCache(53, 1532, 10);
        }

        /// <summary>
        /// Range 1542 to 1550, 8 bytes; once decoded the string is returned from slot 54 directly.
        /// </summary>
        public static string CachedString54()
        {
            return StringTable.StringCache[54] ?? StringTable.DecodeAndCache(54, 1542, 8);
        }

        /// <summary>
        /// Decodes 31 bytes from offset 1550 the first time; the range stops before 1581, where
        /// slot 56 starts.
        /// </summary>
        public static string CachedString55()
        {
            return StringTable.StringCache[55] ?? StringTable.DecodeAndCache(55, 1550, 31);
        }

        /// <summary>
        /// Slot 56 spans offsets 1581 up to 1594, 13 bytes, filled once and then returned from
        /// StringCache[56].
        /// </summary>
        public static string CachedString56()
        {
            return StringTable.StringCache[56] ?? StringTable.DecodeAndCache(56, 1581, 13);
        }

        /// <summary>
        /// A null StringCache[57] triggers decoding 11 bytes at 1594; 1594 plus 11 gives 1605, the
        /// next slot's start.
        /// </summary>
        public static string CachedString57()
        {
            return StringTable.StringCache[57] ?? StringTable.DecodeAndCache(57, 1594, 11);
        }

        /// <summary>
        /// Range 1605 to 1633, 28 bytes; after the first decode the ?? returns the cached value.
        /// </summary>
        public static string CachedString58()
        {
            return StringTable.StringCache[58] ?? StringTable.DecodeAndCache(58, 1605, 28);
        }

        /// <summary>
        /// Decodes 24 bytes from offset 1633 on the first call; the range ends before 1657, slot
        /// 60's offset.
        /// </summary>
        public static string CachedString59()
        {
            return StringTable.StringCache[59] ?? StringTable.DecodeAndCache(59, 1633, 24);
        }

        /// <summary>
        /// Slot 60 spans offsets 1657 up to 1682, 25 bytes, decoded once into the cache.
        /// </summary>
        public static string CachedString60()
        {
            return StringTable.StringCache[60] ?? StringTable.DecodeAndCache(60, 1657, 25);
        }

        /// <summary>
        /// A null StringCache[61] triggers decoding 22 bytes at 1682; 1682 plus 22 gives 1704,
        /// where slot 62 begins.
        /// </summary>
        public static string CachedString61()
        {
            return StringTable.StringCache[61] ?? StringTable.DecodeAndCache(61, 1682, 22);
        }

        /// <summary>
        /// Range 1704 to 1718, 14 bytes; once stored, slot 62 answers later calls without decoding.
        /// </summary>
        public static string CachedString62()
        {
            return StringTable.StringCache[62] ?? StringTable.DecodeAndCache(62, 1704, 14);
        }

        /// <summary>
        /// Decodes 24 bytes from offset 1718 on first use; the range stops before 1742, the start
        /// of slot 64.
        /// </summary>
        public static string CachedString63()
        {
            return StringTable.StringCache[63] ?? StringTable.DecodeAndCache(63, 1718, 24);
        }

        /// <summary>
        /// Slot 64 spans offsets 1742 up to 1755, 13 bytes, decoded once and then served from
        /// StringCache[64].
        /// </summary>
        public static string CachedString64()
        {
            return StringTable.StringCache[64] ?? StringTable.DecodeAndCache(64, 1742, 13);
        }

        /// <summary>
        /// A null StringCache[65] triggers decoding 30 bytes at 1755; 1755 plus 30 gives 1785, slot
        /// 66's offset.
        /// </summary>
        public static string CachedString65()
        {
            return StringTable.StringCache[65] ?? StringTable.DecodeAndCache(65, 1755, 30);
        }

        /// <summary>
        /// Range 1785 to 1813, 28 bytes; the cached string is returned on every call after the
        /// first.
        /// </summary>
        public static string CachedString66()
        {
            return StringTable.StringCache[66] ?? StringTable.DecodeAndCache(66, 1785, 28);
        }

        /// <summary>
        /// Decodes 19 bytes from offset 1813 the first time; the range ends before 1832, where slot
        /// 68 starts.
        /// </summary>
        public static string CachedString67()
        {
            return StringTable.StringCache[67] ?? StringTable.DecodeAndCache(67, 1813, 19);
        }

        /// <summary>
        /// Slot 68 spans offsets 1832 up to 1853, 21 bytes, filled once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString68()
        {
            return StringTable.StringCache[68] ?? StringTable.DecodeAndCache(68, 1832, 21);
        }

        /// <summary>
        /// A null StringCache[69] triggers decoding 18 bytes at 1853; 1853 plus 18 gives 1871, the
        /// next slot's start.
        /// </summary>
        public static string CachedString69()
        {
            return StringTable.StringCache[69] ?? StringTable.DecodeAndCache(69, 1853, 18);
        }

        /// <summary>
        /// Range 1871 to 1889, 18 bytes; once decoded the ?? skips DecodeAndCache for slot 70.
        /// </summary>
        public static string CachedString70()
        {
            return StringTable.StringCache[70] ?? StringTable.DecodeAndCache(70, 1871, 18);
        }

        /// <summary>
        /// Decodes 22 bytes from offset 1889 on the first call; the range stops before 1911, slot
        /// 72's offset.
        /// </summary>
        public static string CachedString71()
        {
            return StringTable.StringCache[71] ?? StringTable.DecodeAndCache(71, 1889, 22);
        }

        /// <summary>
        /// Slot 72 spans offsets 1911 up to 1949, 38 bytes, decoded once into StringCache[72].
        /// </summary>
        public static string CachedString72()
        {
            return StringTable.StringCache[72] ?? StringTable.DecodeAndCache(72, 1911, 38);
        }

        /// <summary>
        /// A null StringCache[73] triggers decoding 34 bytes at 1949; 1949 plus 34 gives 1983,
        /// where slot 74 begins.
        /// </summary>
        public static string CachedString73()
        {
            return StringTable.StringCache[73] ?? StringTable.DecodeAndCache(73, 1949, 34);
        }

        /// <summary>
        /// Range 1983 to 2018, 35 bytes; after the first call the string is served from the cache.
        /// </summary>
        public static string CachedString74()
        {
            return StringTable.StringCache[74] ?? StringTable.DecodeAndCache(74, 1983, 35);
        }

        /// <summary>
        /// Decodes 33 bytes from offset 2018 on first use; the range ends before 2051, the start of
        /// slot 76.
        /// </summary>
        public static string CachedString75()
        {
            return StringTable.StringCache[75] ?? StringTable.DecodeAndCache(75, 2018, 33);
        }

        /// <summary>
        /// Slot 76 spans offsets 2051 up to 2097, 46 bytes, decoded once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString76()
        {
            return StringTable.StringCache[76] ?? StringTable.DecodeAndCache(76, 2051, 46);
        }

        /// <summary>
        /// A null StringCache[77] triggers decoding 50 bytes at 2097; 2097 plus 50 gives 2147, slot
        /// 78's offset.
        /// </summary>
        public static string CachedString77()
        {
            return StringTable.StringCache[77] ?? StringTable.DecodeAndCache(77, 2097, 50);
        }

        /// <summary>
        /// Range 2147 to 2170, 23 bytes; once stored the ?? returns slot 78 directly.
        /// </summary>
        public static string CachedString78()
        {
            return StringTable.StringCache[78] ?? StringTable.DecodeAndCache(78, 2147, 23);
        }

        /// <summary>
        /// Decodes 23 bytes from offset 2170 the first time; the range stops before 2193, where
        /// slot 80 starts.
        /// </summary>
        public static string CachedString79()
        {
            return StringTable.StringCache[79] ?? StringTable.DecodeAndCache(79, 2170, 23);
        }

        /// <summary>
        /// Slot 80 spans offsets 2193 up to 2210, 17 bytes, filled once and then served from
        /// StringCache[80].
        /// </summary>
        public static string CachedString80()
        {
            return StringTable.StringCache[80] ?? StringTable.DecodeAndCache(80, 2193, 17);
        }

        /// <summary>
        /// A null StringCache[81] triggers decoding 26 bytes at 2210; 2210 plus 26 gives 2236, the
        /// next slot's start.
        /// </summary>
        public static string CachedString81()
        {
            return StringTable.StringCache[81] ?? StringTable.DecodeAndCache(81, 2210, 26);
        }

        /// <summary>
        /// Range 2236 to 2255, 19 bytes; the decoded string stays in slot 82 for later calls.
        /// </summary>
        public static string CachedString82()
        {
            return StringTable.StringCache[82] ?? StringTable.DecodeAndCache(82, 2236, 19);
        }

        /// <summary>
        /// Decodes 40 bytes from offset 2255 on the first call; the range ends before 2295, slot
        /// 84's offset.
        /// </summary>
        public static string CachedString83()
        {
            return StringTable.StringCache[83] ?? StringTable.DecodeAndCache(83, 2255, 40);
        }

        /// <summary>
        /// Slot 84 spans offsets 2295 up to 2333, 38 bytes, decoded once into the cache.
        /// </summary>
        public static string CachedString84()
        {
            return StringTable.StringCache[84] ?? StringTable.DecodeAndCache(84, 2295, 38);
        }

        /// <summary>
        /// A null StringCache[85] triggers decoding 24 bytes at 2333; 2333 plus 24 gives 2357,
        /// where slot 86 begins.
        /// </summary>
        public static string CachedString85()
        {
            return StringTable.StringCache[85] ?? StringTable.DecodeAndCache(85, 2333, 24);
        }

        /// <summary>
        /// Range 2357 to 2372, 15 bytes; after the first decode the cached value is returned.
        /// </summary>
        public static string CachedString86()
        {
            return StringTable.StringCache[86] ?? StringTable.DecodeAndCache(86, 2357, 15);
        }

        /// <summary>
        /// Decodes 26 bytes from offset 2372 on first use; the range stops before 2398, the start
        /// of slot 88.
        /// </summary>
        public static string CachedString87()
        {
            return StringTable.StringCache[87] ?? StringTable.DecodeAndCache(87, 2372, 26);
        }

        /// <summary>
        /// Slot 88 spans offsets 2398 up to 2431, 33 bytes, decoded once and then served from
        /// StringCache[88].
        /// </summary>
        public static string CachedString88()
        {
            return StringTable.StringCache[88] ?? StringTable.DecodeAndCache(88, 2398, 33);
        }

        /// <summary>
        /// A null StringCache[89] triggers decoding 24 bytes at 2431; 2431 plus 24 gives 2455, slot
        /// 90's offset.
        /// </summary>
        public static string CachedString89()
        {
            return StringTable.StringCache[89] ?? StringTable.DecodeAndCache(89, 2431, 24);
        }

        /// <summary>
        /// Range 2455 to 2498, 43 bytes; once decoded, slot 90 is returned without another decode.
        /// </summary>
        public static string CachedString90()
        {
            return StringTable.StringCache[90] ?? StringTable.DecodeAndCache(90, 2455, 43);
        }

        /// <summary>
        /// Decodes 23 bytes from offset 2498 the first time; the range ends before 2521, where slot
        /// 92 starts.
        /// </summary>
        public static string CachedString91()
        {
            return StringTable.StringCache[91] ?? StringTable.DecodeAndCache(91, 2498, 23);
        }

        /// <summary>
        /// Slot 92 spans offsets 2521 up to 2539, 18 bytes, filled once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString92()
        {
            return StringTable.StringCache[92] ?? StringTable.DecodeAndCache(92, 2521, 18);
        }

        /// <summary>
        /// A null StringCache[93] triggers decoding 24 bytes at 2539; 2539 plus 24 gives 2563, the
        /// next slot's start.
        /// </summary>
        public static string CachedString93()
        {
            return StringTable.StringCache[93] ?? StringTable.DecodeAndCache(93, 2539, 24);
        }

        /// <summary>
        /// Range 2563 to 2590, 27 bytes; the ?? skips DecodeAndCache once slot 94 is filled.
        /// </summary>
        public static string CachedString94()
        {
            return StringTable.StringCache[94] ?? StringTable.DecodeAndCache(94, 2563, 27);
        }

        /// <summary>
        /// Decodes 34 bytes from offset 2590 on the first call; the range stops before 2624, slot
        /// 96's offset.
        /// </summary>
        public static string CachedString95()
        {
            return StringTable.StringCache[95] ?? StringTable.DecodeAndCache(95, 2590, 34);
        }

        /// <summary>
        /// Slot 96 spans offsets 2624 up to 2645, 21 bytes, decoded once into StringCache[96].
        /// </summary>
        public static string CachedString96()
        {
            return StringTable.StringCache[96] ?? StringTable.DecodeAndCache(96, 2624, 21);
        }

        /// <summary>
        /// A null StringCache[97] triggers decoding 28 bytes at 2645; 2645 plus 28 gives 2673,
        /// where slot 98 begins.
        /// </summary>
        public static string CachedString97()
        {
            return StringTable.StringCache[97] ?? StringTable.DecodeAndCache(97, 2645, 28);
        }

        /// <summary>
        /// Range 2673 to 2695, 22 bytes; after the first call slot 98 is served from the cache.
        /// </summary>
        public static string CachedString98()
        {
            return StringTable.StringCache[98] ?? StringTable.DecodeAndCache(98, 2673, 22);
        }

        /// <summary>
        /// Decodes 26 bytes from offset 2695 on first use; the range ends before 2721, the start of
        /// slot 100.
        /// </summary>
        public static string CachedString99()
        {
            return StringTable.StringCache[99] ?? StringTable.DecodeAndCache(99, 2695, 26);
        }

        /// <summary>
        /// Slot 100 spans offsets 2721 up to 2754, 33 bytes, decoded once and then returned from
        /// the cache.
        /// </summary>
        public static string CachedString100()
        {
            return StringTable.StringCache[100] ?? StringTable.DecodeAndCache(100, 2721, 33);
        }

        /// <summary>
        /// A null StringCache[101] triggers decoding 19 bytes at 2754; 2754 plus 19 gives 2773,
        /// slot 102's offset.
        /// </summary>
        public static string CachedString101()
        {
            return StringTable.StringCache[101] ?? StringTable.DecodeAndCache(101, 2754, 19);
        }

        /// <summary>
        /// Range 2773 to 2805, 32 bytes; once stored the string is returned directly on later
        /// calls.
        /// </summary>
        public static string CachedString102()
        {
            return StringTable.StringCache[102] ?? StringTable.DecodeAndCache(102, 2773, 32);
        }

        /// <summary>
        /// Decodes 14 bytes from offset 2805 the first time; the range stops before 2819, where
        /// slot 104 starts.
        /// </summary>
        public static string CachedString103()
        {
            return StringTable.StringCache[103] ?? StringTable.DecodeAndCache(103, 2805, 14);
        }

        /// <summary>
        /// Slot 104 spans offsets 2819 up to 2835, 16 bytes, filled once and then served from
        /// StringCache[104].
        /// </summary>
        public static string CachedString104()
        {
            return StringTable.StringCache[104] ?? StringTable.DecodeAndCache(104, 2819, 16);
        }

        /// <summary>
        /// A null StringCache[105] triggers decoding 31 bytes at 2835; 2835 plus 31 gives 2866, the
        /// next slot's start.
        /// </summary>
        public static string CachedString105()
        {
            return StringTable.StringCache[105] ?? StringTable.DecodeAndCache(105, 2835, 31);
        }

        /// <summary>
        /// Range 2866 to 2876, 10 bytes; the decoded string stays cached in slot 106.
        /// </summary>
        public static string CachedString106()
        {
            return StringTable.StringCache[106] ?? StringTable.DecodeAndCache(106, 2866, 10);
        }

        /// <summary>
        /// Decodes 17 bytes from offset 2876 on the first call; the range ends before 2893, slot
        /// 108's offset.
        /// </summary>
        public static string CachedString107()
        {
            return StringTable.StringCache[107] ?? StringTable.DecodeAndCache(107, 2876, 17);
        }

        /// <summary>
        /// Slot 108 spans offsets 2893 up to 2907, 14 bytes, decoded once into the cache.
        /// </summary>
        public static string CachedString108()
        {
            return StringTable.StringCache[108] ?? StringTable.DecodeAndCache(108, 2893, 14);
        }

        /// <summary>
        /// A null StringCache[109] triggers decoding 12 bytes at 2907; 2907 plus 12 gives 2919,
        /// where slot 110 begins.
        /// </summary>
        public static string CachedString109()
        {
            return StringTable.StringCache[109] ?? StringTable.DecodeAndCache(109, 2907, 12);
        }

        /// <summary>
        /// Range 2919 to 2949, 30 bytes; after the first decode the ?? returns the cached string.
        /// </summary>
        public static string CachedString110()
        {
            return StringTable.StringCache[110] ?? StringTable.DecodeAndCache(110, 2919, 30);
        }

        /// <summary>
        /// Decodes 26 bytes from offset 2949 on first use; the range stops before 2975, the start
        /// of slot 112.
        /// </summary>
        public static string CachedString111()
        {
            return StringTable.StringCache[111] ?? StringTable.DecodeAndCache(111, 2949, 26);
        }

        /// <summary>
        /// Slot 112 spans offsets 2975 up to 2998, 23 bytes, decoded once and then served from
        /// StringCache[112].
        /// </summary>
        public static string CachedString112()
        {
            return StringTable.StringCache[112] ?? StringTable.DecodeAndCache(112, 2975, 23);
        }

        /// <summary>
        /// A null StringCache[113] triggers decoding 21 bytes at 2998; 2998 plus 21 gives 3019,
        /// slot 114's offset.
        /// </summary>
        public static string CachedString113()
        {
            return StringTable.StringCache[113] ?? StringTable.DecodeAndCache(113, 2998, 21);
        }

        /// <summary>
        /// Range 3019 to 3038, 19 bytes; once decoded, slot 114 answers later calls directly.
        /// </summary>
        public static string CachedString114()
        {
            return StringTable.StringCache[114] ?? StringTable.DecodeAndCache(114, 3019, 19);
        }

        /// <summary>
        /// Decodes 41 bytes from offset 3038 the first time; the range ends before 3079, where slot
        /// 116 starts.
        /// </summary>
        public static string CachedString115()
        {
            return StringTable.StringCache[115] ?? StringTable.DecodeAndCache(115, 3038, 41);
        }

        /// <summary>
        /// Slot 116 spans offsets 3079 up to 3109, 30 bytes, filled once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString116()
        {
            return StringTable.StringCache[116] ?? StringTable.DecodeAndCache(116, 3079, 30);
        }

        /// <summary>
        /// A null StringCache[117] triggers decoding 31 bytes at 3109; 3109 plus 31 gives 3140, the
        /// next slot's start.
        /// </summary>
        public static string CachedString117()
        {
            return StringTable.StringCache[117] ?? StringTable.DecodeAndCache(117, 3109, 31);
        }

        /// <summary>
        /// Range 3140 to 3166, 26 bytes; the ?? short-circuits once slot 118 is filled.
        /// </summary>
        public static string CachedString118()
        {
            return StringTable.StringCache[118] ?? StringTable.DecodeAndCache(118, 3140, 26);
        }

        /// <summary>
        /// Decodes 16 bytes from offset 3166 on the first call; the range stops before 3182, slot
        /// 120's offset.
        /// </summary>
        public static string CachedString119()
        {
            return StringTable.StringCache[119] ?? StringTable.DecodeAndCache(119, 3166, 16);
        }

        /// <summary>
        /// Slot 120 spans offsets 3182 up to 3227, 45 bytes, decoded once into StringCache[120].
        /// </summary>
        public static string CachedString120()
        {
            return StringTable.StringCache[120] ?? StringTable.DecodeAndCache(120, 3182, 45);
        }

        /// <summary>
        /// A null StringCache[121] triggers decoding 26 bytes at 3227; 3227 plus 26 gives 3253,
        /// where slot 122 begins.
        /// </summary>
        public static string CachedString121()
        {
            return StringTable.StringCache[121] ?? StringTable.DecodeAndCache(121, 3227, 26);
        }

        /// <summary>
        /// Range 3253 to 3268, 15 bytes; after the first call the string is served from the cache.
        /// </summary>
        public static string CachedString122()
        {
            return StringTable.StringCache[122] ?? StringTable.DecodeAndCache(122, 3253, 15);
        }

        /// <summary>
        /// Decodes 36 bytes from offset 3268 on first use; the range ends before 3304, the start of
        /// slot 124.
        /// </summary>
        public static string CachedString123()
        {
            return StringTable.StringCache[123] ?? StringTable.DecodeAndCache(123, 3268, 36);
        }

        /// <summary>
        /// Slot 124 spans offsets 3304 up to 3319, 15 bytes, decoded once and then returned from
        /// the cache.
        /// </summary>
        public static string CachedString124()
        {
            return StringTable.StringCache[124] ?? StringTable.DecodeAndCache(124, 3304, 15);
        }

        /// <summary>
        /// A null StringCache[125] triggers decoding 17 bytes at 3319; 3319 plus 17 gives 3336,
        /// slot 126's offset.
        /// </summary>
        public static string CachedString125()
        {
            return StringTable.StringCache[125] ?? StringTable.DecodeAndCache(125, 3319, 17);
        }

        /// <summary>
        /// Range 3336 to 3370, 34 bytes; once stored the cached string is returned as is.
        /// </summary>
        public static string CachedString126()
        {
            return StringTable.StringCache[126] ?? StringTable.DecodeAndCache(126, 3336, 34);
        }

        /// <summary>
        /// Decodes 12 bytes from offset 3370 the first time; the range stops before 3382, where
        /// slot 128 starts.
        /// </summary>
        public static string CachedString127()
        {
            return StringTable.StringCache[127] ?? StringTable.DecodeAndCache(127, 3370, 12);
        }

        /// <summary>
        /// Slot 128 spans offsets 3382 up to 3399, 17 bytes, filled once and then served from
        /// StringCache[128].
        /// </summary>
        public static string CachedString128()
        {
            return StringTable.StringCache[128] ?? StringTable.DecodeAndCache(128, 3382, 17);
        }

        /// <summary>
        /// A null StringCache[129] triggers decoding 11 bytes at 3399; 3399 plus 11 gives 3410, the
        /// next slot's start.
        /// </summary>
        public static string CachedString129()
        {
            return StringTable.StringCache[129] ?? StringTable.DecodeAndCache(129, 3399, 11);
        }

        /// <summary>
        /// Range 3410 to 3423, 13 bytes; the decoded string stays in slot 130 for later calls.
        /// </summary>
        public static string CachedString130()
        {
            return StringTable.StringCache[130] ?? StringTable.DecodeAndCache(130, 3410, 13);
        }

        /// <summary>
        /// Decodes 16 bytes from offset 3423 on the first call; the range ends before 3439, slot
        /// 132's offset.
        /// </summary>
        public static string CachedString131()
        {
            return StringTable.StringCache[131] ?? StringTable.DecodeAndCache(131, 3423, 16);
        }

        /// <summary>
        /// Slot 132 spans offsets 3439 up to 3450, 11 bytes, decoded once into the cache.
        /// </summary>
        public static string CachedString132()
        {
            return StringTable.StringCache[132] ?? StringTable.DecodeAndCache(132, 3439, 11);
        }

        /// <summary>
        /// A null StringCache[133] triggers decoding 43 bytes at 3450; 3450 plus 43 gives 3493,
        /// where slot 134 begins.
        /// </summary>
        public static string CachedString133()
        {
            return StringTable.StringCache[133] ?? StringTable.DecodeAndCache(133, 3450, 43);
        }

        /// <summary>
        /// Range 3493 to 3527, 34 bytes; after the first decode slot 134 is returned directly.
        /// </summary>
        public static string CachedString134()
        {
            return StringTable.StringCache[134] ?? StringTable.DecodeAndCache(134, 3493, 34);
        }

        /// <summary>
        /// Decodes 26 bytes from offset 3527 on first use; the range stops before 3553, the start
        /// of slot 136.
        /// </summary>
        public static string CachedString135()
        {
            return StringTable.StringCache[135] ?? StringTable.DecodeAndCache(135, 3527, 26);
        }

        /// <summary>
        /// Slot 136 spans offsets 3553 up to 3586, 33 bytes, decoded once and then served from
        /// StringCache[136].
        /// </summary>
        public static string CachedString136()
        {
            return StringTable.StringCache[136] ?? StringTable.DecodeAndCache(136, 3553, 33);
        }

        /// <summary>
        /// A null StringCache[137] triggers decoding 30 bytes at 3586; 3586 plus 30 gives 3616,
        /// slot 138's offset.
        /// </summary>
        public static string CachedString137()
        {
            return StringTable.StringCache[137] ?? StringTable.DecodeAndCache(137, 3586, 30);
        }

        /// <summary>
        /// Range 3616 to 3638, 22 bytes; once decoded the ?? skips DecodeAndCache.
        /// </summary>
        public static string CachedString138()
        {
            return StringTable.StringCache[138] ?? StringTable.DecodeAndCache(138, 3616, 22);
        }

        /// <summary>
        /// Decodes 27 bytes from offset 3638 the first time; the range ends before 3665, where slot
        /// 140 starts.
        /// </summary>
        public static string CachedString139()
        {
            return StringTable.StringCache[139] ?? StringTable.DecodeAndCache(139, 3638, 27);
        }

        /// <summary>
        /// Slot 140 spans offsets 3665 up to 3686, 21 bytes, filled once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString140()
        {
            return StringTable.StringCache[140] ?? StringTable.DecodeAndCache(140, 3665, 21);
        }

        /// <summary>
        /// A null StringCache[141] triggers decoding 32 bytes at 3686; 3686 plus 32 gives 3718, the
        /// next slot's start.
        /// </summary>
        public static string CachedString141()
        {
            return StringTable.StringCache[141] ?? StringTable.DecodeAndCache(141, 3686, 32);
        }

        /// <summary>
        /// Range 3718 to 3747, 29 bytes; the cached string in slot 142 serves every later call.
        /// </summary>
        public static string CachedString142()
        {
            return StringTable.StringCache[142] ?? StringTable.DecodeAndCache(142, 3718, 29);
        }

        /// <summary>
        /// Decodes 25 bytes from offset 3747 on the first call; the range stops before 3772, slot
        /// 144's offset.
        /// </summary>
        public static string CachedString143()
        {
            return StringTable.StringCache[143] ?? StringTable.DecodeAndCache(143, 3747, 25);
        }

        /// <summary>
        /// Slot 144 spans offsets 3772 up to 3802, 30 bytes, decoded once into StringCache[144].
        /// </summary>
        public static string CachedString144()
        {
            return StringTable.StringCache[144] ?? StringTable.DecodeAndCache(144, 3772, 30);
        }

        /// <summary>
        /// A null StringCache[145] triggers decoding 16 bytes at 3802; 3802 plus 16 gives 3818,
        /// where slot 146 begins.
        /// </summary>
        public static string CachedString145()
        {
            return StringTable.StringCache[145] ?? StringTable.DecodeAndCache(145, 3802, 16);
        }

        /// <summary>
        /// Range 3818 to 3841, 23 bytes; after the first call the string comes from the cache.
        /// </summary>
        public static string CachedString146()
        {
            return StringTable.StringCache[146] ?? StringTable.DecodeAndCache(146, 3818, 23);
        }

        /// <summary>
        /// Decodes 37 bytes from offset 3841 on first use; the range ends before 3878, the start of
        /// slot 148.
        /// </summary>
        public static string CachedString147()
        {
            return StringTable.StringCache[147] ?? StringTable.DecodeAndCache(147, 3841, 37);
        }

        /// <summary>
        /// Slot 148 spans offsets 3878 up to 3913, 35 bytes, decoded once and then returned from
        /// the cache.
        /// </summary>
        public static string CachedString148()
        {
            return StringTable.StringCache[148] ?? StringTable.DecodeAndCache(148, 3878, 35);
        }

        /// <summary>
        /// A null StringCache[149] triggers decoding 20 bytes at 3913; 3913 plus 20 gives 3933,
        /// slot 150's offset.
        /// </summary>
        public static string CachedString149()
        {
            return StringTable.StringCache[149] ?? StringTable.DecodeAndCache(149, 3913, 20);
        }

        /// <summary>
        /// Range 3933 to 3957, 24 bytes; once stored the ?? returns slot 150 directly.
        /// </summary>
        public static string CachedString150()
        {
            return StringTable.StringCache[150] ?? StringTable.DecodeAndCache(150, 3933, 24);
        }

        /// <summary>
        /// Decodes 27 bytes from offset 3957 the first time; the range stops before 3984, where
        /// slot 152 starts.
        /// </summary>
        public static string CachedString151()
        {
            return StringTable.StringCache[151] ?? StringTable.DecodeAndCache(151, 3957, 27);
        }

        /// <summary>
        /// Slot 152 spans offsets 3984 up to 4010, 26 bytes, filled once and then served from
        /// StringCache[152].
        /// </summary>
        public static string CachedString152()
        {
            return StringTable.StringCache[152] ?? StringTable.DecodeAndCache(152, 3984, 26);
        }

        /// <summary>
        /// A null StringCache[153] triggers decoding 20 bytes at 4010; 4010 plus 20 gives 4030, the
        /// next slot's start.
        /// </summary>
        public static string CachedString153()
        {
            return StringTable.StringCache[153] ?? StringTable.DecodeAndCache(153, 4010, 20);
        }

        /// <summary>
        /// Range 4030 to 4049, 19 bytes; the decoded string stays cached in slot 154.
        /// </summary>
        public static string CachedString154()
        {
            return StringTable.StringCache[154] ?? StringTable.DecodeAndCache(154, 4030, 19);
        }

        /// <summary>
        /// Decodes 19 bytes from offset 4049 on the first call; the range ends before 4068, slot
        /// 156's offset.
        /// </summary>
        public static string CachedString155()
        {
            return StringTable.StringCache[155] ?? StringTable.DecodeAndCache(155, 4049, 19);
        }

        /// <summary>
        /// Slot 156 spans offsets 4068 up to 4086, 18 bytes, decoded once into the cache.
        /// </summary>
        public static string CachedString156()
        {
            return StringTable.StringCache[156] ?? StringTable.DecodeAndCache(156, 4068, 18);
        }

        /// <summary>
        /// A null StringCache[157] triggers decoding 18 bytes at 4086; 4086 plus 18 gives 4104,
        /// where slot 158 begins.
        /// </summary>
        public static string CachedString157()
        {
            return StringTable.StringCache[157] ?? StringTable.DecodeAndCache(157, 4086, 18);
        }

        /// <summary>
        /// Range 4104 to 4118, 14 bytes; after the first decode the ?? returns the cached value.
        /// </summary>
        public static string CachedString158()
        {
            return StringTable.StringCache[158] ?? StringTable.DecodeAndCache(158, 4104, 14);
        }

        /// <summary>
        /// Decodes 39 bytes from offset 4118 on first use; the range stops before 4157, the start
        /// of slot 160.
        /// </summary>
        public static string CachedString159()
        {
            return StringTable.StringCache[159] ?? StringTable.DecodeAndCache(159, 4118, 39);
        }

        /// <summary>
        /// Slot 160 spans offsets 4157 up to 4203, 46 bytes, decoded once and then served from
        /// StringCache[160].
        /// </summary>
        public static string CachedString160()
        {
            return StringTable.StringCache[160] ?? StringTable.DecodeAndCache(160, 4157, 46);
        }

        /// <summary>
        /// A null StringCache[161] triggers decoding 39 bytes at 4203; 4203 plus 39 gives 4242,
        /// slot 162's offset.
        /// </summary>
        public static string CachedString161()
        {
            return StringTable.StringCache[161] ?? StringTable.DecodeAndCache(161, 4203, 39);
        }

        /// <summary>
        /// Range 4242 to 4260, 18 bytes; once decoded, slot 162 answers later calls directly.
        /// </summary>
        public static string CachedString162()
        {
            return StringTable.StringCache[162] ?? StringTable.DecodeAndCache(162, 4242, 18);
        }

        /// <summary>
        /// Decodes 26 bytes from offset 4260 the first time; the range ends before 4286, where slot
        /// 164 starts.
        /// </summary>
        public static string CachedString163()
        {
            return StringTable.StringCache[163] ?? StringTable.DecodeAndCache(163, 4260, 26);
        }

        /// <summary>
        /// Slot 164 spans offsets 4286 up to 4313, 27 bytes, filled once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString164()
        {
            return StringTable.StringCache[164] ?? StringTable.DecodeAndCache(164, 4286, 27);
        }

        /// <summary>
        /// A null StringCache[165] triggers decoding 42 bytes at 4313; 4313 plus 42 gives 4355, the
        /// next slot's start.
        /// </summary>
        public static string CachedString165()
        {
            return StringTable.StringCache[165] ?? StringTable.DecodeAndCache(165, 4313, 42);
        }

        /// <summary>
        /// Range 4355 to 4382, 27 bytes; the ?? short-circuits once slot 166 is filled.
        /// </summary>
        public static string CachedString166()
        {
            return StringTable.StringCache[166] ?? StringTable.DecodeAndCache(166, 4355, 27);
        }

        /// <summary>
        /// Decodes 28 bytes from offset 4382 on the first call; the range stops before 4410, slot
        /// 168's offset.
        /// </summary>
        public static string CachedString167()
        {
            return StringTable.StringCache[167] ?? StringTable.DecodeAndCache(167, 4382, 28);
        }

        /// <summary>
        /// Slot 168 spans offsets 4410 up to 4436, 26 bytes, decoded once into StringCache[168].
        /// </summary>
        public static string CachedString168()
        {
            return StringTable.StringCache[168] ?? StringTable.DecodeAndCache(168, 4410, 26);
        }

        /// <summary>
        /// A null StringCache[169] triggers decoding 27 bytes at 4436; 4436 plus 27 gives 4463,
        /// where slot 170 begins.
        /// </summary>
        public static string CachedString169()
        {
            return StringTable.StringCache[169] ?? StringTable.DecodeAndCache(169, 4436, 27);
        }

        /// <summary>
        /// Range 4463 to 4491, 28 bytes; after the first call the string is served from the cache.
        /// </summary>
        public static string CachedString170()
        {
            return StringTable.StringCache[170] ?? StringTable.DecodeAndCache(170, 4463, 28);
        }

        /// <summary>
        /// Decodes 29 bytes from offset 4491 on first use; the range ends before 4520, the start of
        /// slot 172.
        /// </summary>
        public static string CachedString171()
        {
            return StringTable.StringCache[171] ?? StringTable.DecodeAndCache(171, 4491, 29);
        }

        /// <summary>
        /// Slot 172 spans offsets 4520 up to 4544, 24 bytes, decoded once and then returned from
        /// the cache.
        /// </summary>
        public static string CachedString172()
        {
            return StringTable.StringCache[172] ?? StringTable.DecodeAndCache(172, 4520, 24);
        }

        /// <summary>
        /// A null StringCache[173] triggers decoding 31 bytes at 4544; 4544 plus 31 gives 4575,
        /// slot 174's offset.
        /// </summary>
        public static string CachedString173()
        {
            return StringTable.StringCache[173] ?? StringTable.DecodeAndCache(173, 4544, 31);
        }

        /// <summary>
        /// Range 4575 to 4598, 23 bytes; once stored the cached string is returned as is.
        /// </summary>
        public static string CachedString174()
        {
            return StringTable.StringCache[174] ?? StringTable.DecodeAndCache(174, 4575, 23);
        }

        /// <summary>
        /// Decodes 23 bytes from offset 4598 the first time; the range stops before 4621, where
        /// slot 176 starts.
        /// </summary>
        public static string CachedString175()
        {
            return StringTable.StringCache[175] ?? StringTable.DecodeAndCache(175, 4598, 23);
        }

        /// <summary>
        /// Slot 176 spans offsets 4621 up to 4640, 19 bytes, filled once and then served from
        /// StringCache[176].
        /// </summary>
        public static string CachedString176()
        {
            return StringTable.StringCache[176] ?? StringTable.DecodeAndCache(176, 4621, 19);
        }

        /// <summary>
        /// A null StringCache[177] triggers decoding 23 bytes at 4640; 4640 plus 23 gives 4663, the
        /// next slot's start.
        /// </summary>
        public static string CachedString177()
        {
            return StringTable.StringCache[177] ?? StringTable.DecodeAndCache(177, 4640, 23);
        }

        /// <summary>
        /// Range 4663 to 4683, 20 bytes; the decoded string stays in slot 178 for later calls.
        /// </summary>
        public static string CachedString178()
        {
            return StringTable.StringCache[178] ?? StringTable.DecodeAndCache(178, 4663, 20);
        }

        /// <summary>
        /// Decodes 31 bytes from offset 4683 on the first call; the range ends before 4714, slot
        /// 180's offset.
        /// </summary>
        public static string CachedString179()
        {
            return StringTable.StringCache[179] ?? StringTable.DecodeAndCache(179, 4683, 31);
        }

        /// <summary>
        /// Slot 180 spans offsets 4714 up to 4740, 26 bytes, decoded once into the cache.
        /// </summary>
        public static string CachedString180()
        {
            return StringTable.StringCache[180] ?? StringTable.DecodeAndCache(180, 4714, 26);
        }

        /// <summary>
        /// A null StringCache[181] triggers decoding 26 bytes at 4740; 4740 plus 26 gives 4766,
        /// where slot 182 begins.
        /// </summary>
        public static string CachedString181()
        {
            return StringTable.StringCache[181] ?? StringTable.DecodeAndCache(181, 4740, 26);
        }

        /// <summary>
        /// Range 4766 to 4789, 23 bytes; after the first decode slot 182 is returned directly.
        /// </summary>
        public static string CachedString182()
        {
            return StringTable.StringCache[182] ?? StringTable.DecodeAndCache(182, 4766, 23);
        }

        /// <summary>
        /// Decodes 25 bytes from offset 4789 on first use; the range stops before 4814, the start
        /// of slot 184.
        /// </summary>
        public static string CachedString183()
        {
            return StringTable.StringCache[183] ?? StringTable.DecodeAndCache(183, 4789, 25);
        }

        /// <summary>
        /// Slot 184 spans offsets 4814 up to 4846, 32 bytes, decoded once and then served from
        /// StringCache[184].
        /// </summary>
        public static string CachedString184()
        {
            return StringTable.StringCache[184] ?? StringTable.DecodeAndCache(184, 4814, 32);
        }

        /// <summary>
        /// A null StringCache[185] triggers decoding 23 bytes at 4846; 4846 plus 23 gives 4869,
        /// slot 186's offset.
        /// </summary>
        public static string CachedString185()
        {
            return StringTable.StringCache[185] ?? StringTable.DecodeAndCache(185, 4846, 23);
        }

        /// <summary>
        /// Range 4869 to 4892, 23 bytes; once decoded the ?? skips DecodeAndCache.
        /// </summary>
        public static string CachedString186()
        {
            return StringTable.StringCache[186] ?? StringTable.DecodeAndCache(186, 4869, 23);
        }

        /// <summary>
        /// Decodes 24 bytes from offset 4892 the first time; the range ends before 4916, where slot
        /// 188 starts.
        /// </summary>
        public static string CachedString187()
        {
            return StringTable.StringCache[187] ?? StringTable.DecodeAndCache(187, 4892, 24);
        }

        /// <summary>
        /// Slot 188 spans offsets 4916 up to 4939, 23 bytes, filled once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString188()
        {
            return StringTable.StringCache[188] ?? StringTable.DecodeAndCache(188, 4916, 23);
        }

        /// <summary>
        /// A null StringCache[189] triggers decoding 24 bytes at 4939; 4939 plus 24 gives 4963, the
        /// next slot's start.
        /// </summary>
        public static string CachedString189()
        {
            return StringTable.StringCache[189] ?? StringTable.DecodeAndCache(189, 4939, 24);
        }

        /// <summary>
        /// Range 4963 to 5000, 37 bytes; the cached string in slot 190 serves every later call.
        /// </summary>
        public static string CachedString190()
        {
            return StringTable.StringCache[190] ?? StringTable.DecodeAndCache(190, 4963, 37);
        }

        /// <summary>
        /// Decodes 23 bytes from offset 5000 on the first call; the range stops before 5023, slot
        /// 192's offset.
        /// </summary>
        public static string CachedString191()
        {
            return StringTable.StringCache[191] ?? StringTable.DecodeAndCache(191, 5000, 23);
        }

        /// <summary>
        /// Slot 192 spans offsets 5023 up to 5043, 20 bytes, decoded once into StringCache[192].
        /// </summary>
        public static string CachedString192()
        {
            return StringTable.StringCache[192] ?? StringTable.DecodeAndCache(192, 5023, 20);
        }

        /// <summary>
        /// A null StringCache[193] triggers decoding 24 bytes at 5043; 5043 plus 24 gives 5067,
        /// where slot 194 begins.
        /// </summary>
        public static string CachedString193()
        {
            return StringTable.StringCache[193] ?? StringTable.DecodeAndCache(193, 5043, 24);
        }

        /// <summary>
        /// Range 5067 to 5087, 20 bytes; after the first call the string comes from the cache.
        /// </summary>
        public static string CachedString194()
        {
            return StringTable.StringCache[194] ?? StringTable.DecodeAndCache(194, 5067, 20);
        }

        /// <summary>
        /// Decodes 12 bytes from offset 5087 on first use; the range ends before 5099, the start of
        /// slot 196.
        /// </summary>
        public static string CachedString195()
        {
            return StringTable.StringCache[195] ?? StringTable.DecodeAndCache(195, 5087, 12);
        }

        /// <summary>
        /// Slot 196 spans offsets 5099 up to 5111, 12 bytes, decoded once and then returned from
        /// the cache.
        /// </summary>
        public static string CachedString196()
        {
            return StringTable.StringCache[196] ?? StringTable.DecodeAndCache(196, 5099, 12);
        }

        /// <summary>
        /// A null StringCache[197] triggers decoding 12 bytes at 5111; 5111 plus 12 gives 5123,
        /// slot 198's offset.
        /// </summary>
        public static string CachedString197()
        {
            return StringTable.StringCache[197] ?? StringTable.DecodeAndCache(197, 5111, 12);
        }

        /// <summary>
        /// Range 5123 to 5160, 37 bytes; once stored the ?? returns slot 198 directly.
        /// </summary>
        public static string CachedString198()
        {
            return StringTable.StringCache[198] ?? StringTable.DecodeAndCache(198, 5123, 37);
        }

        /// <summary>
        /// Decodes 23 bytes from offset 5160 the first time; the range stops before 5183, where
        /// slot 200 starts.
        /// </summary>
        public static string CachedString199()
        {
            return StringTable.StringCache[199] ?? StringTable.DecodeAndCache(199, 5160, 23);
        }

        /// <summary>
        /// Slot 200 spans offsets 5183 up to 5215, 32 bytes, filled once and then served from
        /// StringCache[200].
        /// </summary>
        public static string CachedString200()
        {
            return StringTable.StringCache[200] ?? StringTable.DecodeAndCache(200, 5183, 32);
        }

        /// <summary>
        /// A null StringCache[201] triggers decoding 31 bytes at 5215; 5215 plus 31 gives 5246, the
        /// next slot's start.
        /// </summary>
        public static string CachedString201()
        {
            return StringTable.StringCache[201] ?? StringTable.DecodeAndCache(201, 5215, 31);
        }

        /// <summary>
        /// Range 5246 to 5280, 34 bytes; the decoded string stays cached in slot 202.
        /// </summary>
        public static string CachedString202()
        {
            return StringTable.StringCache[202] ?? StringTable.DecodeAndCache(202, 5246, 34);
        }

        /// <summary>
        /// Decodes 31 bytes from offset 5280 on the first call; the range ends before 5311, slot
        /// 204's offset.
        /// </summary>
        public static string CachedString203()
        {
            return StringTable.StringCache[203] ?? StringTable.DecodeAndCache(203, 5280, 31);
        }

        /// <summary>
        /// Slot 204 spans offsets 5311 up to 5340, 29 bytes, decoded once into the cache.
        /// </summary>
        public static string CachedString204()
        {
            return StringTable.StringCache[204] ?? StringTable.DecodeAndCache(204, 5311, 29);
        }

        /// <summary>
        /// A null StringCache[205] triggers decoding 31 bytes at 5340; 5340 plus 31 gives 5371,
        /// where slot 206 begins.
        /// </summary>
        public static string CachedString205()
        {
            return StringTable.StringCache[205] ?? StringTable.DecodeAndCache(205, 5340, 31);
        }

        /// <summary>
        /// Range 5371 to 5407, 36 bytes; after the first decode the ?? returns the cached value.
        /// </summary>
        public static string CachedString206()
        {
            return StringTable.StringCache[206] ?? StringTable.DecodeAndCache(206, 5371, 36);
        }

        /// <summary>
        /// Decodes 28 bytes from offset 5407 on first use; the range stops before 5435, the start
        /// of slot 208.
        /// </summary>
        public static string CachedString207()
        {
            return StringTable.StringCache[207] ?? StringTable.DecodeAndCache(207, 5407, 28);
        }

        /// <summary>
        /// Slot 208 spans offsets 5435 up to 5463, 28 bytes, decoded once and then served from
        /// StringCache[208].
        /// </summary>
        public static string CachedString208()
        {
            return StringTable.StringCache[208] ?? StringTable.DecodeAndCache(208, 5435, 28);
        }

        /// <summary>
        /// A null StringCache[209] triggers decoding 13 bytes at 5463; 5463 plus 13 gives 5476,
        /// slot 210's offset.
        /// </summary>
        public static string CachedString209()
        {
            return StringTable.StringCache[209] ?? StringTable.DecodeAndCache(209, 5463, 13);
        }

        /// <summary>
        /// Range 5476 to 5513, 37 bytes; once decoded, slot 210 answers later calls directly.
        /// </summary>
        public static string CachedString210()
        {
            return StringTable.StringCache[210] ?? StringTable.DecodeAndCache(210, 5476, 37);
        }

        /// <summary>
        /// Decodes 21 bytes from offset 5513 the first time; the range ends before 5534, where slot
        /// 212 starts.
        /// </summary>
        public static string CachedString211()
        {
            return StringTable.StringCache[211] ?? StringTable.DecodeAndCache(211, 5513, 21);
        }

        /// <summary>
        /// Slot 212 spans offsets 5534 up to 5562, 28 bytes, filled once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString212()
        {
            return StringTable.StringCache[212] ?? StringTable.DecodeAndCache(212, 5534, 28);
        }

        /// <summary>
        /// A null StringCache[213] triggers decoding 44 bytes at 5562; 5562 plus 44 gives 5606, the
        /// next slot's start.
        /// </summary>
        public static string CachedString213()
        {
            return StringTable.StringCache[213] ?? StringTable.DecodeAndCache(213, 5562, 44);
        }

        /// <summary>
        /// Range 5606 to 5652, 46 bytes; the ?? short-circuits once slot 214 is filled.
        /// </summary>
        public static string CachedString214()
        {
            return StringTable.StringCache[214] ?? StringTable.DecodeAndCache(214, 5606, 46);
        }

        /// <summary>
        /// Decodes 43 bytes from offset 5652 on the first call; the range stops before 5695, slot
        /// 216's offset.
        /// </summary>
        public static string CachedString215()
        {
            return StringTable.StringCache[215] ?? StringTable.DecodeAndCache(215, 5652, 43);
        }

        /// <summary>
        /// Slot 216 spans offsets 5695 up to 5715, 20 bytes, decoded once into StringCache[216].
        /// </summary>
        public static string CachedString216()
        {
            return StringTable.StringCache[216] ?? StringTable.DecodeAndCache(216, 5695, 20);
        }

        /// <summary>
        /// A null StringCache[217] triggers decoding 20 bytes at 5715; 5715 plus 20 gives 5735,
        /// where slot 218 begins.
        /// </summary>
        public static string CachedString217()
        {
            return StringTable.StringCache[217] ?? StringTable.DecodeAndCache(217, 5715, 20);
        }

        /// <summary>
        /// Range 5735 to 5772, 37 bytes; after the first call the string is served from the cache.
        /// </summary>
        public static string CachedString218()
        {
            return StringTable.StringCache[218] ?? StringTable.DecodeAndCache(218, 5735, 37);
        }

        /// <summary>
        /// Decodes 34 bytes from offset 5772 on first use; the range ends before 5806, the start of
        /// slot 220.
        /// </summary>
        public static string CachedString219()
        {
            return StringTable.StringCache[219] ?? StringTable.DecodeAndCache(219, 5772, 34);
        }

        /// <summary>
        /// Slot 220 spans offsets 5806 up to 5827, 21 bytes, decoded once and then returned from
        /// the cache.
        /// </summary>
        public static string CachedString220()
        {
            return StringTable.StringCache[220] ?? StringTable.DecodeAndCache(220, 5806, 21);
        }

        /// <summary>
        /// A null StringCache[221] triggers decoding 35 bytes at 5827; 5827 plus 35 gives 5862,
        /// slot 222's offset.
        /// </summary>
        public static string CachedString221()
        {
            return StringTable.StringCache[221] ?? StringTable.DecodeAndCache(221, 5827, 35);
        }

        /// <summary>
        /// Range 5862 to 5883, 21 bytes; once stored the cached string is returned as is.
        /// </summary>
        public static string CachedString222()
        {
            return StringTable.StringCache[222] ?? StringTable.DecodeAndCache(222, 5862, 21);
        }

        /// <summary>
        /// Decodes 18 bytes from offset 5883 the first time; the range stops before 5901, where
        /// slot 224 starts.
        /// </summary>
        public static string CachedString223()
        {
            return StringTable.StringCache[223] ?? StringTable.DecodeAndCache(223, 5883, 18);
        }

        /// <summary>
        /// Slot 224 spans offsets 5901 up to 5926, 25 bytes, filled once and then served from
        /// StringCache[224].
        /// </summary>
        public static string CachedString224()
        {
            return StringTable.StringCache[224] ?? StringTable.DecodeAndCache(224, 5901, 25);
        }

        /// <summary>
        /// A null StringCache[225] triggers decoding 27 bytes at 5926; 5926 plus 27 gives 5953, the
        /// next slot's start.
        /// </summary>
        public static string CachedString225()
        {
            return StringTable.StringCache[225] ?? StringTable.DecodeAndCache(225, 5926, 27);
        }

        /// <summary>
        /// Range 5953 to 5973, 20 bytes; the decoded string stays in slot 226 for later calls.
        /// </summary>
        public static string CachedString226()
        {
            return StringTable.StringCache[226] ?? StringTable.DecodeAndCache(226, 5953, 20);
        }

        /// <summary>
        /// Decodes 19 bytes from offset 5973 on the first call; the range ends before 5992, slot
        /// 228's offset.
        /// </summary>
        public static string CachedString227()
        {
            return StringTable.StringCache[227] ?? StringTable.DecodeAndCache(227, 5973, 19);
        }

        /// <summary>
        /// Slot 228 spans offsets 5992 up to 6005, 13 bytes, decoded once into the cache.
        /// </summary>
        public static string CachedString228()
        {
            return StringTable.StringCache[228] ?? StringTable.DecodeAndCache(228, 5992, 13);
        }

        /// <summary>
        /// A null StringCache[229] triggers decoding 19 bytes at 6005; 6005 plus 19 gives 6024,
        /// where slot 230 begins.
        /// </summary>
        public static string CachedString229()
        {
            return StringTable.StringCache[229] ?? StringTable.DecodeAndCache(229, 6005, 19);
        }

        /// <summary>
        /// Range 6024 to 6049, 25 bytes; after the first decode slot 230 is returned directly.
        /// </summary>
        public static string CachedString230()
        {
            return StringTable.StringCache[230] ?? StringTable.DecodeAndCache(230, 6024, 25);
        }

        /// <summary>
        /// Decodes 20 bytes from offset 6049 on first use; the range stops before 6069, the start
        /// of slot 232.
        /// </summary>
        public static string CachedString231()
        {
            return StringTable.StringCache[231] ?? StringTable.DecodeAndCache(231, 6049, 20);
        }

        /// <summary>
        /// Slot 232 spans offsets 6069 up to 6089, 20 bytes, decoded once and then served from
        /// StringCache[232].
        /// </summary>
        public static string CachedString232()
        {
            return StringTable.StringCache[232] ?? StringTable.DecodeAndCache(232, 6069, 20);
        }

        /// <summary>
        /// A null StringCache[233] triggers decoding 16 bytes at 6089; 6089 plus 16 gives 6105,
        /// slot 234's offset.
        /// </summary>
        public static string CachedString233()
        {
            return StringTable.StringCache[233] ?? StringTable.DecodeAndCache(233, 6089, 16);
        }

        /// <summary>
        /// Range 6105 to 6125, 20 bytes; once decoded the ?? skips DecodeAndCache.
        /// </summary>
        public static string CachedString234()
        {
            return StringTable.StringCache[234] ?? StringTable.DecodeAndCache(234, 6105, 20);
        }

        /// <summary>
        /// Decodes 24 bytes from offset 6125 the first time; the range ends before 6149, where slot
        /// 236 starts.
        /// </summary>
        public static string CachedString235()
        {
            return StringTable.StringCache[235] ?? StringTable.DecodeAndCache(235, 6125, 24);
        }

        /// <summary>
        /// Slot 236 spans offsets 6149 up to 6168, 19 bytes, filled once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString236()
        {
            return StringTable.StringCache[236] ?? StringTable.DecodeAndCache(236, 6149, 19);
        }

        /// <summary>
        /// A null StringCache[237] triggers decoding 17 bytes at 6168; 6168 plus 17 gives 6185, the
        /// next slot's start.
        /// </summary>
        public static string CachedString237()
        {
            return StringTable.StringCache[237] ?? StringTable.DecodeAndCache(237, 6168, 17);
        }

        /// <summary>
        /// Range 6185 to 6207, 22 bytes; the cached string in slot 238 serves every later call.
        /// </summary>
        public static string CachedString238()
        {
            return StringTable.StringCache[238] ?? StringTable.DecodeAndCache(238, 6185, 22);
        }

        /// <summary>
        /// Decodes 19 bytes from offset 6207 on the first call; the range stops before 6226, slot
        /// 240's offset.
        /// </summary>
        public static string CachedString239()
        {
            return StringTable.StringCache[239] ?? StringTable.DecodeAndCache(239, 6207, 19);
        }

        /// <summary>
        /// Slot 240 spans offsets 6226 up to 6245, 19 bytes, decoded once into StringCache[240].
        /// </summary>
        public static string CachedString240()
        {
            return StringTable.StringCache[240] ?? StringTable.DecodeAndCache(240, 6226, 19);
        }

        /// <summary>
        /// A null StringCache[241] triggers decoding 19 bytes at 6245; 6245 plus 19 gives 6264,
        /// where slot 242 begins.
        /// </summary>
        public static string CachedString241()
        {
            return StringTable.StringCache[241] ?? StringTable.DecodeAndCache(241, 6245, 19);
        }

        /// <summary>
        /// Range 6264 to 6291, 27 bytes; after the first call the string comes from the cache.
        /// </summary>
        public static string CachedString242()
        {
            return StringTable.StringCache[242] ?? StringTable.DecodeAndCache(242, 6264, 27);
        }

        /// <summary>
        /// Decodes 23 bytes from offset 6291 on first use; the range ends before 6314, the start of
        /// slot 244.
        /// </summary>
        public static string CachedString243()
        {
            return StringTable.StringCache[243] ?? StringTable.DecodeAndCache(243, 6291, 23);
        }

        /// <summary>
        /// Slot 244 spans offsets 6314 up to 6335, 21 bytes, decoded once and then returned from
        /// the cache.
        /// </summary>
        public static string CachedString244()
        {
            return StringTable.StringCache[244] ?? StringTable.DecodeAndCache(244, 6314, 21);
        }

        /// <summary>
        /// A null StringCache[245] triggers decoding 21 bytes at 6335; 6335 plus 21 gives 6356,
        /// slot 246's offset.
        /// </summary>
        public static string CachedString245()
        {
            return StringTable.StringCache[245] ?? StringTable.DecodeAndCache(245, 6335, 21);
        }

        /// <summary>
        /// Range 6356 to 6377, 21 bytes; once stored the ?? returns slot 246 directly.
        /// </summary>
        public static string CachedString246()
        {
            return StringTable.StringCache[246] ?? StringTable.DecodeAndCache(246, 6356, 21);
        }

        /// <summary>
        /// Decodes 21 bytes from offset 6377 the first time; the range stops before 6398, where
        /// slot 248 starts.
        /// </summary>
        public static string CachedString247()
        {
            return StringTable.StringCache[247] ?? StringTable.DecodeAndCache(247, 6377, 21);
        }

        /// <summary>
        /// Slot 248 spans offsets 6398 up to 6418, 20 bytes, filled once and then served from
        /// StringCache[248].
        /// </summary>
        public static string CachedString248()
        {
            return StringTable.StringCache[248] ?? StringTable.DecodeAndCache(248, 6398, 20);
        }

        /// <summary>
        /// A null StringCache[249] triggers decoding 24 bytes at 6418; 6418 plus 24 gives 6442, the
        /// next slot's start.
        /// </summary>
        public static string CachedString249()
        {
            return StringTable.StringCache[249] ?? StringTable.DecodeAndCache(249, 6418, 24);
        }

        /// <summary>
        /// Range 6442 to 6464, 22 bytes; the decoded string stays cached in slot 250.
        /// </summary>
        public static string CachedString250()
        {
            return StringTable.StringCache[250] ?? StringTable.DecodeAndCache(250, 6442, 22);
        }

        /// <summary>
        /// Decodes 24 bytes from offset 6464 on the first call; the range ends before 6488, slot
        /// 252's offset.
        /// </summary>
        public static string CachedString251()
        {
            return StringTable.StringCache[251] ?? StringTable.DecodeAndCache(251, 6464, 24);
        }

        /// <summary>
        /// Slot 252 spans offsets 6488 up to 6510, 22 bytes, decoded once into the cache.
        /// </summary>
        public static string CachedString252()
        {
            return StringTable.StringCache[252] ?? StringTable.DecodeAndCache(252, 6488, 22);
        }

        /// <summary>
        /// A null StringCache[253] triggers decoding 25 bytes at 6510; 6510 plus 25 gives 6535,
        /// where slot 254 begins.
        /// </summary>
        public static string CachedString253()
        {
            return StringTable.StringCache[253] ?? StringTable.DecodeAndCache(253, 6510, 25);
        }

        /// <summary>
        /// Range 6535 to 6562, 27 bytes; after the first decode the ?? returns the cached value.
        /// </summary>
        public static string CachedString254()
        {
            return StringTable.StringCache[254] ?? StringTable.DecodeAndCache(254, 6535, 27);
        }

        /// <summary>
        /// Decodes 14 bytes from offset 6562 on first use; the range stops before 6576, the start
        /// of slot 256.
        /// </summary>
        public static string CachedString255()
        {
            return StringTable.StringCache[255] ?? StringTable.DecodeAndCache(255, 6562, 14);
        }

        /// <summary>
        /// Slot 256 spans offsets 6576 up to 6591, 15 bytes, decoded once and then served from
        /// StringCache[256].
        /// </summary>
        public static string CachedString256()
        {
            return StringTable.StringCache[256] ?? StringTable.DecodeAndCache(256, 6576, 15);
        }

        /// <summary>
        /// A null StringCache[257] triggers decoding 19 bytes at 6591; 6591 plus 19 gives 6610,
        /// slot 258's offset.
        /// </summary>
        public static string CachedString257()
        {
            return StringTable.StringCache[257] ?? StringTable.DecodeAndCache(257, 6591, 19);
        }

        /// <summary>
        /// Range 6610 to 6630, 20 bytes; once decoded, slot 258 answers later calls directly.
        /// </summary>
        public static string CachedString258()
        {
            return StringTable.StringCache[258] ?? StringTable.DecodeAndCache(258, 6610, 20);
        }

        /// <summary>
        /// Decodes 20 bytes from offset 6630 the first time; the range ends before 6650, where slot
        /// 260 starts.
        /// </summary>
        public static string CachedString259()
        {
            return StringTable.StringCache[259] ?? StringTable.DecodeAndCache(259, 6630, 20);
        }

        /// <summary>
        /// Slot 260 spans offsets 6650 up to 6669, 19 bytes, filled once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString260()
        {
            return StringTable.StringCache[260] ?? StringTable.DecodeAndCache(260, 6650, 19);
        }

        /// <summary>
        /// A null StringCache[261] triggers decoding 11 bytes at 6669; 6669 plus 11 gives 6680, the
        /// next slot's start.
        /// </summary>
        public static string CachedString261()
        {
            return StringTable.StringCache[261] ?? StringTable.DecodeAndCache(261, 6669, 11);
        }

        /// <summary>
        /// Range 6680 to 6705, 25 bytes; the ?? short-circuits once slot 262 is filled.
        /// </summary>
        public static string CachedString262()
        {
            return StringTable.StringCache[262] ?? StringTable.DecodeAndCache(262, 6680, 25);
        }

        /// <summary>
        /// Decodes 15 bytes from offset 6705 on the first call; the range stops before 6720, slot
        /// 264's offset.
        /// </summary>
        public static string CachedString263()
        {
            return StringTable.StringCache[263] ?? StringTable.DecodeAndCache(263, 6705, 15);
        }

        /// <summary>
        /// Slot 264 spans offsets 6720 up to 6724, 4 bytes, decoded once into StringCache[264].
        /// </summary>
        public static string CachedString264()
        {
            return StringTable.StringCache[264] ?? StringTable.DecodeAndCache(264, 6720, 4);
        }

        /// <summary>
        /// A null StringCache[265] triggers decoding 22 bytes at 6724; 6724 plus 22 gives 6746,
        /// where slot 266 begins.
        /// </summary>
        public static string CachedString265()
        {
            return StringTable.StringCache[265] ?? StringTable.DecodeAndCache(265, 6724, 22);
        }

        /// <summary>
        /// Range 6746 to 6769, 23 bytes; after the first call the string is served from the cache.
        /// </summary>
        public static string CachedString266()
        {
            return StringTable.StringCache[266] ?? StringTable.DecodeAndCache(266, 6746, 23);
        }

        /// <summary>
        /// Decodes 11 bytes from offset 6769 on first use; the range ends before 6780, the start of
        /// slot 268.
        /// </summary>
        public static string CachedString267()
        {
            return StringTable.StringCache[267] ?? StringTable.DecodeAndCache(267, 6769, 11);
        }

        /// <summary>
        /// Slot 268 spans offsets 6780 up to 6789, 9 bytes, decoded once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString268()
        {
            return StringTable.StringCache[268] ?? StringTable.DecodeAndCache(268, 6780, 9);
        }

        /// <summary>
        /// A null StringCache[269] triggers decoding 9 bytes at 6789; 6789 plus 9 gives 6798, slot
        /// 270's offset.
        /// </summary>
        public static string CachedString269()
        {
            return StringTable.StringCache[269] ?? StringTable.DecodeAndCache(269, 6789, 9);
        }

        /// <summary>
        /// Range 6798 to 6815, 17 bytes; once stored the cached string is returned as is.
        /// </summary>
        public static string CachedString270()
        {
            return StringTable.StringCache[270] ?? StringTable.DecodeAndCache(270, 6798, 17);
        }

        /// <summary>
        /// Decodes 19 bytes from offset 6815 the first time; the range stops before 6834, where
        /// slot 272 starts.
        /// </summary>
        public static string CachedString271()
        {
            return StringTable.StringCache[271] ?? StringTable.DecodeAndCache(271, 6815, 19);
        }

        /// <summary>
        /// Slot 272 spans offsets 6834 up to 6853, 19 bytes, filled once and then served from
        /// StringCache[272].
        /// </summary>
        public static string CachedString272()
        {
            return StringTable.StringCache[272] ?? StringTable.DecodeAndCache(272, 6834, 19);
        }

        /// <summary>
        /// A null StringCache[273] triggers decoding 18 bytes at 6853; 6853 plus 18 gives 6871, the
        /// next slot's start.
        /// </summary>
        public static string CachedString273()
        {
            return StringTable.StringCache[273] ?? StringTable.DecodeAndCache(273, 6853, 18);
        }

        /// <summary>
        /// Range 6871 to 6883, 12 bytes; the decoded string stays in slot 274 for later calls.
        /// </summary>
        public static string CachedString274()
        {
            return StringTable.StringCache[274] ?? StringTable.DecodeAndCache(274, 6871, 12);
        }

        /// <summary>
        /// Decodes 16 bytes from offset 6883 on the first call; the range ends before 6899, slot
        /// 276's offset.
        /// </summary>
        public static string CachedString275()
        {
            return StringTable.StringCache[275] ?? StringTable.DecodeAndCache(275, 6883, 16);
        }

        /// <summary>
        /// Slot 276 spans offsets 6899 up to 6924, 25 bytes, decoded once into the cache.
        /// </summary>
        public static string CachedString276()
        {
            return StringTable.StringCache[276] ?? StringTable.DecodeAndCache(276, 6899, 25);
        }

        /// <summary>
        /// A null StringCache[277] triggers decoding 22 bytes at 6924; 6924 plus 22 gives 6946,
        /// where slot 278 begins.
        /// </summary>
        public static string CachedString277()
        {
            return StringTable.StringCache[277] ?? StringTable.DecodeAndCache(277, 6924, 22);
        }

        /// <summary>
        /// Range 6946 to 6956, 10 bytes; after the first decode slot 278 is returned directly.
        /// </summary>
        public static string CachedString278()
        {
            return StringTable.StringCache[278] ?? StringTable.DecodeAndCache(278, 6946, 10);
        }

        /// <summary>
        /// Decodes 11 bytes from offset 6956 on first use; the range stops before 6967, the start
        /// of slot 280.
        /// </summary>
        public static string CachedString279()
        {
            return StringTable.StringCache[279] ?? StringTable.DecodeAndCache(279, 6956, 11);
        }

        /// <summary>
        /// Slot 280 spans offsets 6967 up to 6985, 18 bytes, decoded once and then served from
        /// StringCache[280].
        /// </summary>
        public static string CachedString280()
        {
            return StringTable.StringCache[280] ?? StringTable.DecodeAndCache(280, 6967, 18);
        }

        /// <summary>
        /// A null StringCache[281] triggers decoding 25 bytes at 6985; 6985 plus 25 gives 7010,
        /// slot 282's offset.
        /// </summary>
        public static string CachedString281()
        {
            return StringTable.StringCache[281] ?? StringTable.DecodeAndCache(281, 6985, 25);
        }

        /// <summary>
        /// Range 7010 to 7039, 29 bytes; once decoded the ?? skips DecodeAndCache.
        /// </summary>
        public static string CachedString282()
        {
            return StringTable.StringCache[282] ?? StringTable.DecodeAndCache(282, 7010, 29);
        }

        /// <summary>
        /// Decodes 17 bytes from offset 7039 the first time; the range ends before 7056, where slot
        /// 284 starts.
        /// </summary>
        public static string CachedString283()
        {
            return StringTable.StringCache[283] ?? StringTable.DecodeAndCache(283, 7039, 17);
        }

        /// <summary>
        /// Slot 284 spans offsets 7056 up to 7076, 20 bytes, filled once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString284()
        {
            return StringTable.StringCache[284] ?? StringTable.DecodeAndCache(284, 7056, 20);
        }

        /// <summary>
        /// A null StringCache[285] triggers decoding 11 bytes at 7076; 7076 plus 11 gives 7087, the
        /// next slot's start.
        /// </summary>
        public static string CachedString285()
        {
            return StringTable.StringCache[285] ?? StringTable.DecodeAndCache(285, 7076, 11);
        }

        /// <summary>
        /// Range 7087 to 7107, 20 bytes; the cached string in slot 286 serves every later call.
        /// </summary>
        public static string CachedString286()
        {
            return StringTable.StringCache[286] ?? StringTable.DecodeAndCache(286, 7087, 20);
        }

        /// <summary>
        /// A single byte at 7107; if that byte starts a multibyte sequence the decoder yields the
        /// replacement character, while a one-byte sequence gives a one-char string; slot 288
        /// starts at 7108.
        /// </summary>
        public static string CachedString287()
        {
            return StringTable.StringCache[287] ?? StringTable.DecodeAndCache(287, 7107, 1);
        }

        /// <summary>
        /// Decodes 24 bytes from offset 7108 on the first call; the range stops before 7132, slot
        /// 289's offset.
        /// </summary>
        public static string CachedString288()
        {
            return StringTable.StringCache[288] ?? StringTable.DecodeAndCache(288, 7108, 24);
        }

        /// <summary>
        /// Slot 289 spans offsets 7132 up to 7145, 13 bytes, decoded once into StringCache[289].
        /// </summary>
        public static string CachedString289()
        {
            return StringTable.StringCache[289] ?? StringTable.DecodeAndCache(289, 7132, 13);
        }

        /// <summary>
        /// A null StringCache[290] triggers decoding 15 bytes at 7145; 7145 plus 15 gives 7160,
        /// where slot 291 begins.
        /// </summary>
        public static string CachedString290()
        {
            return StringTable.StringCache[290] ?? StringTable.DecodeAndCache(290, 7145, 15);
        }

        /// <summary>
        /// Range 7160 to 7177, 17 bytes; after the first call the string comes from the cache.
        /// </summary>
        public static string CachedString291()
        {
            return StringTable.StringCache[291] ?? StringTable.DecodeAndCache(291, 7160, 17);
        }

        /// <summary>
        /// Decodes 17 bytes from offset 7177 on first use; the range ends before 7194, the start of
        /// slot 293.
        /// </summary>
        public static string CachedString292()
        {
            return StringTable.StringCache[292] ?? StringTable.DecodeAndCache(292, 7177, 17);
        }

        /// <summary>
        /// Slot 293 spans offsets 7194 up to 7217, 23 bytes, decoded once and then returned from
        /// the cache.
        /// </summary>
        public static string CachedString293()
        {
            return StringTable.StringCache[293] ?? StringTable.DecodeAndCache(293, 7194, 23);
        }

        /// <summary>
        /// A null StringCache[294] triggers decoding 29 bytes at 7217; 7217 plus 29 gives 7246,
        /// slot 295's offset.
        /// </summary>
        public static string CachedString294()
        {
            return StringTable.StringCache[294] ?? StringTable.DecodeAndCache(294, 7217, 29);
        }

        /// <summary>
        /// Range 7246 to 7267, 21 bytes; once stored the ?? returns slot 295 directly.
        /// </summary>
        public static string CachedString295()
        {
            return StringTable.StringCache[295] ?? StringTable.DecodeAndCache(295, 7246, 21);
        }

        /// <summary>
        /// Decodes 21 bytes from offset 7267 the first time; the range stops before 7288, where
        /// slot 297 starts.
        /// </summary>
        public static string CachedString296()
        {
            return StringTable.StringCache[296] ?? StringTable.DecodeAndCache(296, 7267, 21);
        }

        /// <summary>
        /// Slot 297 spans offsets 7288 up to 7294, 6 bytes, filled once and then served from
        /// StringCache[297].
        /// </summary>
        public static string CachedString297()
        {
            return StringTable.StringCache[297] ?? StringTable.DecodeAndCache(297, 7288, 6);
        }

        /// <summary>
        /// A null StringCache[298] triggers decoding 18 bytes at 7294; 7294 plus 18 gives 7312, the
        /// next slot's start.
        /// </summary>
        public static string CachedString298()
        {
            return StringTable.StringCache[298] ?? StringTable.DecodeAndCache(298, 7294, 18);
        }

        /// <summary>
        /// Range 7312 to 7325, 13 bytes; the decoded string stays cached in slot 299.
        /// </summary>
        public static string CachedString299()
        {
            return StringTable.StringCache[299] ?? StringTable.DecodeAndCache(299, 7312, 13);
        }

        /// <summary>
        /// Decodes 17 bytes from offset 7325 on the first call; the range ends before 7342, slot
        /// 301's offset.
        /// </summary>
        public static string CachedString300()
        {
            return StringTable.StringCache[300] ?? StringTable.DecodeAndCache(300, 7325, 17);
        }

        /// <summary>
        /// Slot 301 spans offsets 7342 up to 7378, 36 bytes, decoded once into the cache.
        /// </summary>
        public static string CachedString301()
        {
            return StringTable.StringCache[301] ?? StringTable.DecodeAndCache(301, 7342, 36);
        }

        /// <summary>
        /// A null StringCache[302] triggers decoding 38 bytes at 7378; 7378 plus 38 gives 7416,
        /// where slot 303 begins.
        /// </summary>
        public static string CachedString302()
        {
            return StringTable.StringCache[302] ?? StringTable.DecodeAndCache(302, 7378, 38);
        }

        /// <summary>
        /// Range 7416 to 7442, 26 bytes; after the first decode the ?? returns the cached value.
        /// </summary>
        public static string CachedString303()
        {
            return StringTable.StringCache[303] ?? StringTable.DecodeAndCache(303, 7416, 26);
        }

        /// <summary>
        /// Decodes only 2 bytes from offset 7442 on first use; the range stops before 7444, the
        /// start of slot 305.
        /// </summary>
        public static string CachedString304()
        {
            return StringTable.StringCache[304] ?? StringTable.DecodeAndCache(304, 7442, 2);
        }

        /// <summary>
        /// Slot 305 spans offsets 7444 up to 7453, 9 bytes, decoded once and then served from
        /// StringCache[305].
        /// </summary>
        public static string CachedString305()
        {
            return StringTable.StringCache[305] ?? StringTable.DecodeAndCache(305, 7444, 9);
        }

        /// <summary>
        /// A null StringCache[306] triggers decoding 11 bytes at 7453; 7453 plus 11 gives 7464,
        /// slot 307's offset.
        /// </summary>
        public static string CachedString306()
        {
            return StringTable.StringCache[306] ?? StringTable.DecodeAndCache(306, 7453, 11);
        }

        /// <summary>
        /// Range 7464 to 7473, 9 bytes; once decoded, slot 307 answers later calls directly.
        /// </summary>
        public static string CachedString307()
        {
            return StringTable.StringCache[307] ?? StringTable.DecodeAndCache(307, 7464, 9);
        }

        /// <summary>
        /// Decodes 11 bytes from offset 7473 the first time; the range ends before 7484, where slot
        /// 309 starts.
        /// </summary>
        public static string CachedString308()
        {
            return StringTable.StringCache[308] ?? StringTable.DecodeAndCache(308, 7473, 11);
        }

        /// <summary>
        /// Slot 309 spans offsets 7484 up to 7495, 11 bytes, filled once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString309()
        {
            return StringTable.StringCache[309] ?? StringTable.DecodeAndCache(309, 7484, 11);
        }

        /// <summary>
        /// A null StringCache[310] triggers decoding 14 bytes at 7495; 7495 plus 14 gives 7509, the
        /// next slot's start.
        /// </summary>
        public static string CachedString310()
        {
            return StringTable.StringCache[310] ?? StringTable.DecodeAndCache(310, 7495, 14);
        }

        /// <summary>
        /// Range 7509 to 7547, 38 bytes; the ?? short-circuits once slot 311 is filled.
        /// </summary>
        public static string CachedString311()
        {
            return StringTable.StringCache[311] ?? StringTable.DecodeAndCache(311, 7509, 38);
        }

        /// <summary>
        /// The second longest range, 456 bytes from offset 7547, ending before 8003; keeping the
        /// decoded result in slot 312 avoids repeating that work.
        /// </summary>
        public static string CachedString312()
        {
            return StringTable.StringCache[312] ?? StringTable.DecodeAndCache(312, 7547, 456);
        }

        /// <summary>
        /// Decodes 70 bytes from offset 8003 on the first call; the range stops before 8073, slot
        /// 314's offset.
        /// </summary>
        public static string CachedString313()
        {
            return StringTable.StringCache[313] ?? StringTable.DecodeAndCache(313, 8003, 70);
        }

        /// <summary>
        /// Slot 314 spans offsets 8073 up to 8159, 86 bytes, decoded once into StringCache[314].
        /// </summary>
        public static string CachedString314()
        {
            return StringTable.StringCache[314] ?? StringTable.DecodeAndCache(314, 8073, 86);
        }

        /// <summary>
        /// A null StringCache[315] triggers decoding 83 bytes at 8159; 8159 plus 83 gives 8242,
        /// where slot 316 begins.
        /// </summary>
        public static string CachedString315()
        {
            return StringTable.StringCache[315] ?? StringTable.DecodeAndCache(315, 8159, 83);
        }

        /// <summary>
        /// Range 8242 to 8304, 62 bytes; after the first call the string is served from the cache.
        /// </summary>
        public static string CachedString316()
        {
            return StringTable.StringCache[316] ?? StringTable.DecodeAndCache(316, 8242, 62);
        }

        /// <summary>
        /// Decodes 79 bytes from offset 8304 on first use; the range ends before 8383, the start of
        /// slot 318.
        /// </summary>
        public static string CachedString317()
        {
            return StringTable.StringCache[317] ?? StringTable.DecodeAndCache(317, 8304, 79);
        }

        /// <summary>
        /// Slot 318 spans offsets 8383 up to 8391, 8 bytes, decoded once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString318()
        {
            return StringTable.StringCache[318] ?? StringTable.DecodeAndCache(318, 8383, 8);
        }

        /// <summary>
        /// A null StringCache[319] triggers decoding 22 bytes at 8391; 8391 plus 22 gives 8413,
        /// slot 320's offset.
        /// </summary>
        public static string CachedString319()
        {
            return StringTable.StringCache[319] ?? StringTable.DecodeAndCache(319, 8391, 22);
        }

        /// <summary>
        /// Range 8413 to 8416, 3 bytes; once stored the cached string is returned as is.
        /// </summary>
        public static string CachedString320()
        {
            return StringTable.StringCache[320] ?? StringTable.DecodeAndCache(320, 8413, 3);
        }

        /// <summary>
        /// Decodes 15 bytes from offset 8416 the first time; the range stops before 8431, where
        /// slot 322 starts.
        /// </summary>
        public static string CachedString321()
        {
            return StringTable.StringCache[321] ?? StringTable.DecodeAndCache(321, 8416, 15);
        }

        /// <summary>
        /// Slot 322 spans offsets 8431 up to 8447, 16 bytes, filled once and then served from
        /// StringCache[322].
        /// </summary>
        public static string CachedString322()
        {
            return StringTable.StringCache[322] ?? StringTable.DecodeAndCache(322, 8431, 16);
        }

        /// <summary>
        /// A null StringCache[323] triggers decoding 4 bytes at 8447; 8447 plus 4 gives 8451, the
        /// next slot's start.
        /// </summary>
        public static string CachedString323()
        {
            return StringTable.StringCache[323] ?? StringTable.DecodeAndCache(323, 8447, 4);
        }

        /// <summary>
        /// Range 8451 to 8454, 3 bytes; the decoded string stays in slot 324 for later calls.
        /// </summary>
        public static string CachedString324()
        {
            return StringTable.StringCache[324] ?? StringTable.DecodeAndCache(324, 8451, 3);
        }

        /// <summary>
        /// Decodes 3 bytes from offset 8454 on the first call; the range ends before 8457, slot
        /// 326's offset.
        /// </summary>
        public static string CachedString325()
        {
            return StringTable.StringCache[325] ?? StringTable.DecodeAndCache(325, 8454, 3);
        }

        /// <summary>
        /// Slot 326 spans offsets 8457 up to 8461, 4 bytes, decoded once into the cache.
        /// </summary>
        public static string CachedString326()
        {
            return StringTable.StringCache[326] ?? StringTable.DecodeAndCache(326, 8457, 4);
        }

        /// <summary>
        /// A null StringCache[327] triggers decoding 3 bytes at 8461; 8461 plus 3 gives 8464, where
        /// slot 328 begins.
        /// </summary>
        public static string CachedString327()
        {
            return StringTable.StringCache[327] ?? StringTable.DecodeAndCache(327, 8461, 3);
        }

        /// <summary>
        /// Range 8464 to 8468, 4 bytes; after the first decode slot 328 is returned directly.
        /// </summary>
        public static string CachedString328()
        {
            return StringTable.StringCache[328] ?? StringTable.DecodeAndCache(328, 8464, 4);
        }

        /// <summary>
        /// Decodes 24 bytes from offset 8468 on first use; the range stops before 8492, the start
        /// of slot 330.
        /// </summary>
        public static string CachedString329()
        {
            return StringTable.StringCache[329] ?? StringTable.DecodeAndCache(329, 8468, 24);
        }

        /// <summary>
        /// Slot 330 spans offsets 8492 up to 8525, 33 bytes, decoded once and then served from
        /// StringCache[330].
        /// </summary>
        public static string CachedString330()
        {
            return StringTable.StringCache[330] ?? StringTable.DecodeAndCache(330, 8492, 33);
        }

        /// <summary>
        /// A null StringCache[331] triggers decoding 33 bytes at 8525; 8525 plus 33 gives 8558,
        /// slot 332's offset.
        /// </summary>
        public static string CachedString331()
        {
            return StringTable.StringCache[331] ?? StringTable.DecodeAndCache(331, 8525, 33);
        }

        /// <summary>
        /// Range 8558 to 8591, 33 bytes; once decoded the ?? skips DecodeAndCache.
        /// </summary>
        public static string CachedString332()
        {
            return StringTable.StringCache[332] ?? StringTable.DecodeAndCache(332, 8558, 33);
        }

        /// <summary>
        /// Decodes 42 bytes from offset 8591 the first time; the range ends before 8633, where slot
        /// 334 starts.
        /// </summary>
        public static string CachedString333()
        {
            return StringTable.StringCache[333] ?? StringTable.DecodeAndCache(333, 8591, 42);
        }

        /// <summary>
        /// Slot 334 spans offsets 8633 up to 8666, 33 bytes, filled once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString334()
        {
            return StringTable.StringCache[334] ?? StringTable.DecodeAndCache(334, 8633, 33);
        }

        /// <summary>
        /// A null StringCache[335] triggers decoding 33 bytes at 8666; 8666 plus 33 gives 8699, the
        /// next slot's start.
        /// </summary>
        public static string CachedString335()
        {
            return StringTable.StringCache[335] ?? StringTable.DecodeAndCache(335, 8666, 33);
        }

        /// <summary>
        /// Range 8699 to 8728, 29 bytes; the cached string in slot 336 serves every later call.
        /// </summary>
        public static string CachedString336()
        {
            return StringTable.StringCache[336] ?? StringTable.DecodeAndCache(336, 8699, 29);
        }

        /// <summary>
        /// Decodes 31 bytes from offset 8728 on the first call; the range stops before 8759, slot
        /// 338's offset.
        /// </summary>
        public static string CachedString337()
        {
            return StringTable.StringCache[337] ?? StringTable.DecodeAndCache(337, 8728, 31);
        }

        /// <summary>
        /// Slot 338 spans offsets 8759 up to 8762, 3 bytes, decoded once into StringCache[338].
        /// </summary>
        public static string CachedString338()
        {
            return StringTable.StringCache[338] ?? StringTable.DecodeAndCache(338, 8759, 3);
        }

        /// <summary>
        /// A null StringCache[339] triggers decoding 65 bytes at 8762; 8762 plus 65 gives 8827,
        /// where slot 340 begins.
        /// </summary>
        public static string CachedString339()
        {
            return StringTable.StringCache[339] ?? StringTable.DecodeAndCache(339, 8762, 65);
        }

        /// <summary>
        /// Range 8827 to 8830, 3 bytes; after the first call the string comes from the cache.
        /// </summary>
        public static string CachedString340()
        {
            return StringTable.StringCache[340] ?? StringTable.DecodeAndCache(340, 8827, 3);
        }

        /// <summary>
        /// Decodes 55 bytes from offset 8830 on first use; the range ends before 8885, the start of
        /// slot 342.
        /// </summary>
        public static string CachedString341()
        {
            return StringTable.StringCache[341] ?? StringTable.DecodeAndCache(341, 8830, 55);
        }

        /// <summary>
        /// Slot 342 spans offsets 8885 up to 8888, 3 bytes, decoded once and then returned from the
        /// cache.
        /// </summary>
        public static string CachedString342()
        {
            return StringTable.StringCache[342] ?? StringTable.DecodeAndCache(342, 8885, 3);
        }

        /// <summary>
        /// A null StringCache[343] triggers decoding 67 bytes at 8888; 8888 plus 67 gives 8955,
        /// slot 344's offset.
        /// </summary>
        public static string CachedString343()
        {
            return StringTable.StringCache[343] ?? StringTable.DecodeAndCache(343, 8888, 67);
        }

        /// <summary>
        /// Range 8955 to 8958, 3 bytes; once stored the ?? returns slot 344 directly.
        /// </summary>
        public static string CachedString344()
        {
            return StringTable.StringCache[344] ?? StringTable.DecodeAndCache(344, 8955, 3);
        }

        /// <summary>
        /// Decodes 5 bytes from offset 8958 the first time; the range stops before 8963, where slot
        /// 346 starts.
        /// </summary>
        public static string CachedString345()
        {
            return StringTable.StringCache[345] ?? StringTable.DecodeAndCache(345, 8958, 5);
        }

        /// <summary>
        /// Slot 346 spans offsets 8963 up to 8967, 4 bytes, filled once and then served from
        /// StringCache[346].
        /// </summary>
        public static string CachedString346()
        {
            return StringTable.StringCache[346] ?? StringTable.DecodeAndCache(346, 8963, 4);
        }

        /// <summary>
        /// A null StringCache[347] triggers decoding 4 bytes at 8967; 8967 plus 4 gives 8971, the
        /// next slot's start.
        /// </summary>
        public static string CachedString347()
        {
            return StringTable.StringCache[347] ?? StringTable.DecodeAndCache(347, 8967, 4);
        }

        /// <summary>
        /// Range 8971 to 8983, 12 bytes; the decoded string stays cached in slot 348.
        /// </summary>
        public static string CachedString348()
        {
            return StringTable.StringCache[348] ?? StringTable.DecodeAndCache(348, 8971, 12);
        }

        /// <summary>
        /// Decodes 2 bytes from offset 8983 on the first call; the range ends before 8985, slot
        /// 350's offset.
        /// </summary>
        public static string CachedString349()
        {
            return StringTable.StringCache[349] ?? StringTable.DecodeAndCache(349, 8983, 2);
        }

        /// <summary>
        /// Slot 350 spans offsets 8985 up to 8995, 10 bytes, decoded once into the cache.
        /// </summary>
        public static string CachedString350()
        {
            return StringTable.StringCache[350] ?? StringTable.DecodeAndCache(350, 8985, 10);
        }

        /// <summary>
        /// A null StringCache[351] triggers decoding 2 bytes at 8995; 8995 plus 2 gives 8997, where
        /// slot 352 begins.
        /// </summary>
        public static string CachedString351()
        {
            return StringTable.StringCache[351] ?? StringTable.DecodeAndCache(351, 8995, 2);
        }

        /// <summary>
        /// A single byte at 8997, ending before 8998; a byte that opens a multibyte sequence
        /// decodes to the replacement character rather than throwing.
        /// </summary>
        public static string CachedString352()
        {
            return StringTable.StringCache[352] ?? StringTable.DecodeAndCache(352, 8997, 1);
        }

        /// <summary>
        /// The last decoding accessor: 1 byte at 8998, so the ranges end at 8999, the smallest
        /// length EncodedBytes may have without GetString throwing for this slot.
        /// </summary>
        public static string CachedString353()
        {
            return StringTable.StringCache[353] ?? StringTable.DecodeAndCache(353, 8998, 1);
        }

        /// <summary>
        /// From here on accessors have no decode fallback: slot 359 is returned as stored, so it is
        /// null unless some code has written it, and DecodeAndCache is only ever called here with
        /// slots up to 353.
        /// </summary>
        public static string CachedString359()
        {
            return StringTable.StringCache[359];
        }

        /// <summary>
        /// Reads slot 360 directly; StringCache must already be longer than 360 elements, or the
        /// read throws IndexOutOfRangeException.
        /// </summary>
        public static string CachedString360()
        {
            return StringTable.StringCache[360];
        }

        /// <summary>
        /// Returns slot 361 with no ?? guard, so a caller must handle a null result when the slot
        /// was never filled.
        /// </summary>
        public static string CachedString361()
        {
            return StringTable.StringCache[361];
        }

        /// <summary>
        /// Each call returns the same string reference from slot 362 until something replaces that
        /// element of StringCache.
        /// </summary>
        public static string CachedString362()
        {
            return StringTable.StringCache[362];
        }

        /// <summary>
        /// Slot 363 is the last of a consecutive run starting at 359; the next accessor reads slot
        /// 406.
        /// </summary>
        public static string CachedString363()
        {
            return StringTable.StringCache[363];
        }

        /// <summary>
        /// Reads slot 406 directly; nothing in this class fills it, so the value depends entirely
        /// on what was stored in StringCache before the call.
        /// </summary>
        public static string CachedString406()
        {
            return StringTable.StringCache[406];
        }

        public static string CachedString407()
        {
            return StringTable.StringCache[407];
        }

        /// <summary>
        /// Returns slot 411 as stored; a null slot passes through to the caller as null rather than
        /// triggering a decode.
        /// </summary>
        public static string CachedString411()
        {
            return StringTable.StringCache[411];
        }

        public static string CachedString412()
        {
            return StringTable.StringCache[412];
        }

        public static string CachedString413()
        {
            return StringTable.StringCache[413];
        }

        public static string CachedString414()
        {
            return StringTable.StringCache[414];
        }

        public static string CachedString415()
        {
            return StringTable.StringCache[415];
        }

        public static string CachedString416()
        {
            return StringTable.StringCache[416];
        }

        public static string CachedString417()
        {
            return StringTable.StringCache[417];
        }

        public static string CachedString418()
        {
            return StringTable.StringCache[418];
        }

        public static string CachedString419()
        {
            return StringTable.StringCache[419];
        }

        /// <summary>
        /// Slot 420 is read without bounds checks beyond the runtime's own, so a shorter array
        /// throws IndexOutOfRangeException here.
        /// </summary>
        public static string CachedString420()
        {
            return StringTable.StringCache[420];
        }

        public static string CachedString421()
        {
            return StringTable.StringCache[421];
        }

        public static string CachedString422()
        {
            return StringTable.StringCache[422];
        }

        public static string CachedString423()
        {
            return StringTable.StringCache[423];
        }

        public static string CachedString424()
        {
            return StringTable.StringCache[424];
        }

        public static string CachedString425()
        {
            return StringTable.StringCache[425];
        }

        public static string CachedString426()
        {
            return StringTable.StringCache[426];
        }

        public static string CachedString427()
        {
            return StringTable.StringCache[427];
        }

        public static string CachedString428()
        {
            return StringTable.StringCache[428];
        }

        public static string CachedString429()
        {
            return StringTable.StringCache[429];
        }

        /// <summary>
        /// Returns slot 430 directly; the value must be in place before the first call, since no
        /// lazy fill happens.
        /// </summary>
        public static string CachedString430()
        {
            return StringTable.StringCache[430];
        }

        public static string CachedString431()
        {
            return StringTable.StringCache[431];
        }

        public static string CachedString432()
        {
            return StringTable.StringCache[432];
        }

        public static string CachedString433()
        {
            return StringTable.StringCache[433];
        }

        public static string CachedString434()
        {
            return StringTable.StringCache[434];
        }

        public static string CachedString435()
        {
            return StringTable.StringCache[435];
        }

        public static string CachedString436()
        {
            return StringTable.StringCache[436];
        }

        public static string CachedString437()
        {
            return StringTable.StringCache[437];
        }

        public static string CachedString438()
        {
            return StringTable.StringCache[438];
        }

        public static string CachedString439()
        {
            return StringTable.StringCache[439];
        }

        /// <summary>
        /// Reads slot 440 as stored; repeated calls cost only an array read because no decoding is
        /// involved.
        /// </summary>
        public static string CachedString440()
        {
            return StringTable.StringCache[440];
        }

        public static string CachedString441()
        {
            return StringTable.StringCache[441];
        }

        public static string CachedString442()
        {
            return StringTable.StringCache[442];
        }

        public static string CachedString443()
        {
            return StringTable.StringCache[443];
        }

        public static string CachedString444()
        {
            return StringTable.StringCache[444];
        }

        public static string CachedString445()
        {
            return StringTable.StringCache[445];
        }

        public static string CachedString446()
        {
            return StringTable.StringCache[446];
        }

        public static string CachedString447()
        {
            return StringTable.StringCache[447];
        }

        public static string CachedString448()
        {
            return StringTable.StringCache[448];
        }

        public static string CachedString449()
        {
            return StringTable.StringCache[449];
        }

        /// <summary>
        /// Returns slot 450 with no fallback; the caller sees null if that element was never
        /// assigned.
        /// </summary>
        public static string CachedString450()
        {
            return StringTable.StringCache[450];
        }

        public static string CachedString451()
        {
            return StringTable.StringCache[451];
        }

        public static string CachedString452()
        {
            return StringTable.StringCache[452];
        }

        public static string CachedString453()
        {
            return StringTable.StringCache[453];
        }

        public static string CachedString454()
        {
            return StringTable.StringCache[454];
        }

        /// <summary>
        /// Reads slot 463 directly; the accessor indices jump here, and each method reads only the
        /// slot its body names.
        /// </summary>
        public static string CachedString463()
        {
            return StringTable.StringCache[463];
        }

        public static string CachedString470()
        {
            return StringTable.StringCache[470];
        }

        public static string CachedString472()
        {
            return StringTable.StringCache[472];
        }

        /// <summary>
        /// Returns slot 500 as stored; StringCache must hold more than 500 elements for this read
        /// to succeed.
        /// </summary>
        public static string CachedString500()
        {
            return StringTable.StringCache[500];
        }

        public static string CachedString502()
        {
            return StringTable.StringCache[502];
        }

        public static string CachedString521()
        {
            return StringTable.StringCache[521];
        }

        public static string CachedString548()
        {
            return StringTable.StringCache[548];
        }

        public static string CachedString557()
        {
            return StringTable.StringCache[557];
        }

        /// <summary>
        /// Reads slot 563 directly, with no decode and no cache write, so its result never changes
        /// unless the array element is reassigned.
        /// </summary>
        public static string CachedString563()
        {
            return StringTable.StringCache[563];
        }

        public static string CachedString567()
        {
            return StringTable.StringCache[567];
        }

        public static string CachedString568()
        {
            return StringTable.StringCache[568];
        }

        public static string CachedString605()
        {
            return StringTable.StringCache[605];
        }

        public static string CachedString626()
        {
            return StringTable.StringCache[626];
        }

        /// <summary>
        /// Returns slot 665 as stored; a null element flows straight to the caller.
        /// </summary>
        public static string CachedString665()
        {
            return StringTable.StringCache[665];
        }

        public static string CachedString673()
        {
            return StringTable.StringCache[673];
        }

        public static string CachedString674()
        {
            return StringTable.StringCache[674];
        }

        public static string CachedString685()
        {
            return StringTable.StringCache[685];
        }

        public static string CachedString708()
        {
            return StringTable.StringCache[708];
        }

        public static string CachedString715()
        {
            return StringTable.StringCache[715];
        }

        /// <summary>
        /// Reads slot 724 directly; the array must already be longer than 724 elements at call
        /// time.
        /// </summary>
        public static string CachedString724()
        {
            return StringTable.StringCache[724];
        }

        public static string CachedString734()
        {
            return StringTable.StringCache[734];
        }

        public static string CachedString736()
        {
            return StringTable.StringCache[736];
        }

        public static string CachedString739()
        {
            return StringTable.StringCache[739];
        }

        public static string CachedString746()
        {
            return StringTable.StringCache[746];
        }

        public static string CachedString747()
        {
            return StringTable.StringCache[747];
        }

        public static string CachedString748()
        {
            return StringTable.StringCache[748];
        }

        public static string CachedString749()
        {
            return StringTable.StringCache[749];
        }

        /// <summary>
        /// Returns slot 770 with no ?? guard, unlike the slots through 353, so nothing fills it on
        /// demand.
        /// </summary>
        public static string CachedString770()
        {
            return StringTable.StringCache[770];
        }

        public static string CachedString773()
        {
            return StringTable.StringCache[773];
        }

        public static string CachedString776()
        {
            return StringTable.StringCache[776];
        }

        public static string CachedString778()
        {
            return StringTable.StringCache[778];
        }

        public static string CachedString785()
        {
            return StringTable.StringCache[785];
        }

        /// <summary>
        /// Reads slot 793, the first of five consecutive slots, each returned as stored.
        /// </summary>
        public static string CachedString793()
        {
            return StringTable.StringCache[793];
        }

        public static string CachedString794()
        {
            return StringTable.StringCache[794];
        }

        public static string CachedString795()
        {
            return StringTable.StringCache[795];
        }

        public static string CachedString796()
        {
            return StringTable.StringCache[796];
        }

        public static string CachedString797()
        {
            return StringTable.StringCache[797];
        }

        /// <summary>
        /// Returns slot 816 directly; StringCache needs more than 816 elements or this read throws.
        /// </summary>
        public static string CachedString816()
        {
            return StringTable.StringCache[816];
        }

        public static string CachedString819()
        {
            return StringTable.StringCache[819];
        }

        public static string CachedString820()
        {
            return StringTable.StringCache[820];
        }

        public static string CachedString821()
        {
            return StringTable.StringCache[821];
        }

        public static string CachedString822()
        {
            return StringTable.StringCache[822];
        }

        public static string CachedString823()
        {
            return StringTable.StringCache[823];
        }

        public static string CachedString824()
        {
            return StringTable.StringCache[824];
        }

        public static string CachedString825()
        {
            return StringTable.StringCache[825];
        }

        public static string CachedString826()
        {
            return StringTable.StringCache[826];
        }

        public static string CachedString827()
        {
            return StringTable.StringCache[827];
        }

        public static string CachedString828()
        {
            return StringTable.StringCache[828];
        }

        public static string CachedString829()
        {
            return StringTable.StringCache[829];
        }

        public static string CachedString830()
        {
            return StringTable.StringCache[830];
        }

        public static string CachedString831()
        {
            return StringTable.StringCache[831];
        }

        public static string CachedString832()
        {
            return StringTable.StringCache[832];
        }

        public static string CachedString833()
        {
            return StringTable.StringCache[833];
        }

        public static string CachedString834()
        {
            return StringTable.StringCache[834];
        }

        /// <summary>
        /// Reads slot 840 as stored; calls return the same reference until the element is replaced.
        /// </summary>
        public static string CachedString840()
        {
            return StringTable.StringCache[840];
        }

        public static string CachedString841()
        {
            return StringTable.StringCache[841];
        }

        public static string CachedString842()
        {
            return StringTable.StringCache[842];
        }

        public static string CachedString843()
        {
            return StringTable.StringCache[843];
        }

        public static string CachedString845()
        {
            return StringTable.StringCache[845];
        }

        public static string CachedString846()
        {
            return StringTable.StringCache[846];
        }

        public static string CachedString847()
        {
            return StringTable.StringCache[847];
        }

        public static string CachedString848()
        {
            return StringTable.StringCache[848];
        }

        public static string CachedString849()
        {
            return StringTable.StringCache[849];
        }

        public static string CachedString850()
        {
            return StringTable.StringCache[850];
        }

        public static string CachedString851()
        {
            return StringTable.StringCache[851];
        }

        public static string CachedString852()
        {
            return StringTable.StringCache[852];
        }

        public static string CachedString853()
        {
            return StringTable.StringCache[853];
        }

        public static string CachedString854()
        {
            return StringTable.StringCache[854];
        }

        /// <summary>
        /// Returns slot 857 with no fallback; a never-assigned slot yields null.
        /// </summary>
        public static string CachedString857()
        {
            return StringTable.StringCache[857];
        }

        public static string CachedString858()
        {
            return StringTable.StringCache[858];
        }

        public static string CachedString859()
        {
            return StringTable.StringCache[859];
        }

        public static string CachedString860()
        {
            return StringTable.StringCache[860];
        }

        public static string CachedString861()
        {
            return StringTable.StringCache[861];
        }

        public static string CachedString862()
        {
            return StringTable.StringCache[862];
        }

        public static string CachedString863()
        {
            return StringTable.StringCache[863];
        }

        public static string CachedString864()
        {
            return StringTable.StringCache[864];
        }

        public static string CachedString865()
        {
            return StringTable.StringCache[865];
        }

        public static string CachedString866()
        {
            return StringTable.StringCache[866];
        }

        public static string CachedString867()
        {
            return StringTable.StringCache[867];
        }

        public static string CachedString868()
        {
            return StringTable.StringCache[868];
        }

        public static string CachedString869()
        {
            return StringTable.StringCache[869];
        }

        /// <summary>
        /// Reads slot 890 directly; the array bound must exceed 890 before this runs.
        /// </summary>
        public static string CachedString890()
        {
            return StringTable.StringCache[890];
        }

        public static string CachedString891()
        {
            return StringTable.StringCache[891];
        }

        public static string CachedString892()
        {
            return StringTable.StringCache[892];
        }

        public static string CachedString895()
        {
            return StringTable.StringCache[895];
        }

        public static string CachedString896()
        {
            return StringTable.StringCache[896];
        }

        public static string CachedString897()
        {
            return StringTable.StringCache[897];
        }

        public static string CachedString898()
        {
            return StringTable.StringCache[898];
        }

        public static string CachedString899()
        {
            return StringTable.StringCache[899];
        }

        public static string CachedString900()
        {
            return StringTable.StringCache[900];
        }

        /// <summary>
        /// Returns slot 920 as stored, doing no decoding regardless of the slot's contents.
        /// </summary>
        public static string CachedString920()
        {
            return StringTable.StringCache[920];
        }

        public static string CachedString924()
        {
            return StringTable.StringCache[924];
        }

        public static string CachedString928()
        {
            return StringTable.StringCache[928];
        }

        public static string CachedString929()
        {
            return StringTable.StringCache[929];
        }

        public static string CachedString930()
        {
            return StringTable.StringCache[930];
        }

        public static string CachedString931()
        {
            return StringTable.StringCache[931];
        }

        public static string CachedString932()
        {
            return StringTable.StringCache[932];
        }

        public static string CachedString933()
        {
            return StringTable.StringCache[933];
        }

        public static string CachedString934()
        {
            return StringTable.StringCache[934];
        }

        public static string CachedString935()
        {
            return StringTable.StringCache[935];
        }

        public static string CachedString936()
        {
            return StringTable.StringCache[936];
        }

        public static string CachedString937()
        {
            return StringTable.StringCache[937];
        }

        public static string CachedString938()
        {
            return StringTable.StringCache[938];
        }

        public static string CachedString939()
        {
            return StringTable.StringCache[939];
        }

        public static string CachedString940()
        {
            return StringTable.StringCache[940];
        }

        public static string CachedString941()
        {
            return StringTable.StringCache[941];
        }

        public static string CachedString942()
        {
            return StringTable.StringCache[942];
        }

        public static string CachedString943()
        {
            return StringTable.StringCache[943];
        }

        public static string CachedString944()
        {
            return StringTable.StringCache[944];
        }

        public static string CachedString945()
        {
            return StringTable.StringCache[945];
        }

        public static string CachedString946()
        {
            return StringTable.StringCache[946];
        }

        public static string CachedString947()
        {
            return StringTable.StringCache[947];
        }

        public static string CachedString948()
        {
            return StringTable.StringCache[948];
        }

        public static string CachedString949()
        {
            return StringTable.StringCache[949];
        }

        public static string CachedString950()
        {
            return StringTable.StringCache[950];
        }

        public static string CachedString951()
        {
            return StringTable.StringCache[951];
        }

        public static string CachedString953()
        {
            return StringTable.StringCache[953];
        }

        /// <summary>
        /// Reads slot 976 directly; a null element is passed through unchanged.
        /// </summary>
        public static string CachedString976()
        {
            return StringTable.StringCache[976];
        }

        public static string CachedString980()
        {
            return StringTable.StringCache[980];
        }

        public static string CachedString981()
        {
            return StringTable.StringCache[981];
        }

        public static string CachedString982()
        {
            return StringTable.StringCache[982];
        }

        /// <summary>
        /// Returns slot 1000; StringCache must already be longer than 1000 elements at call time.
        /// </summary>
        public static string CachedString1000()
        {
            return StringTable.StringCache[1000];
        }

        public static string CachedString1001()
        {
            return StringTable.StringCache[1001];
        }

        public static string CachedString1002()
        {
            return StringTable.StringCache[1002];
        }

        public static string CachedString1006()
        {
            return StringTable.StringCache[1006];
        }

        public static string CachedString1007()
        {
            return StringTable.StringCache[1007];
        }

        public static string CachedString1008()
        {
            return StringTable.StringCache[1008];
        }

        public static string CachedString1009()
        {
            return StringTable.StringCache[1009];
        }

        public static string CachedString1010()
        {
            return StringTable.StringCache[1010];
        }

        public static string CachedString1011()
        {
            return StringTable.StringCache[1011];
        }

        public static string CachedString1012()
        {
            return StringTable.StringCache[1012];
        }

        public static string CachedString1013()
        {
            return StringTable.StringCache[1013];
        }

        public static string CachedString1014()
        {
            return StringTable.StringCache[1014];
        }

        public static string CachedString1015()
        {
            return StringTable.StringCache[1015];
        }

        public static string CachedString1016()
        {
            return StringTable.StringCache[1016];
        }

        public static string CachedString1017()
        {
            return StringTable.StringCache[1017];
        }

        public static string CachedString1018()
        {
            return StringTable.StringCache[1018];
        }

        public static string CachedString1019()
        {
            return StringTable.StringCache[1019];
        }

        public static string CachedString1020()
        {
            return StringTable.StringCache[1020];
        }

        public static string CachedString1022()
        {
            return StringTable.StringCache[1022];
        }

        public static string CachedString1024()
        {
            return StringTable.StringCache[1024];
        }

        public static string CachedString1025()
        {
            return StringTable.StringCache[1025];
        }

        public static string CachedString1026()
        {
            return StringTable.StringCache[1026];
        }

        public static string CachedString1028()
        {
            return StringTable.StringCache[1028];
        }

        /// <summary>
        /// Reads slot 1037 as stored, starting a run of thirteen consecutive slots up to 1049, each
        /// read the same way.
        /// </summary>
        public static string CachedString1037()
        {
            return StringTable.StringCache[1037];
        }

        public static string CachedString1038()
        {
            return StringTable.StringCache[1038];
        }

        public static string CachedString1039()
        {
            return StringTable.StringCache[1039];
        }

        public static string CachedString1040()
        {
            return StringTable.StringCache[1040];
        }

        public static string CachedString1041()
        {
            return StringTable.StringCache[1041];
        }

        public static string CachedString1042()
        {
            return StringTable.StringCache[1042];
        }

        public static string CachedString1043()
        {
            return StringTable.StringCache[1043];
        }

        public static string CachedString1044()
        {
            return StringTable.StringCache[1044];
        }

        public static string CachedString1045()
        {
            return StringTable.StringCache[1045];
        }

        public static string CachedString1046()
        {
            return StringTable.StringCache[1046];
        }

        public static string CachedString1047()
        {
            return StringTable.StringCache[1047];
        }

        public static string CachedString1048()
        {
            return StringTable.StringCache[1048];
        }

        public static string CachedString1049()
        {
            return StringTable.StringCache[1049];
        }

        /// <summary>
        /// Returns slot 1060, the start of a run of consecutive slots through 1086, all read
        /// directly with no fallback.
        /// </summary>
        public static string CachedString1060()
        {
            return StringTable.StringCache[1060];
        }

        public static string CachedString1061()
        {
            return StringTable.StringCache[1061];
        }

        public static string CachedString1062()
        {
            return StringTable.StringCache[1062];
        }

        public static string CachedString1063()
        {
            return StringTable.StringCache[1063];
        }

        public static string CachedString1064()
        {
            return StringTable.StringCache[1064];
        }

        public static string CachedString1065()
        {
            return StringTable.StringCache[1065];
        }

        public static string CachedString1066()
        {
            return StringTable.StringCache[1066];
        }

        public static string CachedString1067()
        {
            return StringTable.StringCache[1067];
        }

        public static string CachedString1068()
        {
            return StringTable.StringCache[1068];
        }

        public static string CachedString1069()
        {
            return StringTable.StringCache[1069];
        }

        public static string CachedString1070()
        {
            return StringTable.StringCache[1070];
        }

        public static string CachedString1071()
        {
            return StringTable.StringCache[1071];
        }

        public static string CachedString1072()
        {
            return StringTable.StringCache[1072];
        }

        public static string CachedString1073()
        {
            return StringTable.StringCache[1073];
        }

        public static string CachedString1074()
        {
            return StringTable.StringCache[1074];
        }

        public static string CachedString1075()
        {
            return StringTable.StringCache[1075];
        }

        public static string CachedString1076()
        {
            return StringTable.StringCache[1076];
        }

        public static string CachedString1077()
        {
            return StringTable.StringCache[1077];
        }

        public static string CachedString1078()
        {
            return StringTable.StringCache[1078];
        }

        public static string CachedString1079()
        {
            return StringTable.StringCache[1079];
        }

        public static string CachedString1080()
        {
            return StringTable.StringCache[1080];
        }

        public static string CachedString1081()
        {
            return StringTable.StringCache[1081];
        }

        public static string CachedString1082()
        {
            return StringTable.StringCache[1082];
        }

        public static string CachedString1083()
        {
            return StringTable.StringCache[1083];
        }

        public static string CachedString1084()
        {
            return StringTable.StringCache[1084];
        }

        public static string CachedString1085()
        {
            return StringTable.StringCache[1085];
        }

        public static string CachedString1086()
        {
            return StringTable.StringCache[1086];
        }

        /// <summary>
        /// Reads slot 1181 directly; the array must hold more than 1181 elements or the read
        /// throws.
        /// </summary>
        public static string CachedString1181()
        {
            return StringTable.StringCache[1181];
        }

        public static string CachedString1182()
        {
            return StringTable.StringCache[1182];
        }

        public static string CachedString1183()
        {
            return StringTable.StringCache[1183];
        }

        public static string CachedString1184()
        {
            return StringTable.StringCache[1184];
        }

        public static string CachedString1189()
        {
            return StringTable.StringCache[1189];
        }

        public static string CachedString1191()
        {
            return StringTable.StringCache[1191];
        }

        public static string CachedString1192()
        {
            return StringTable.StringCache[1192];
        }

        public static string CachedString1193()
        {
            return StringTable.StringCache[1193];
        }

        public static string CachedString1194()
        {
            return StringTable.StringCache[1194];
        }

        public static string CachedString1195()
        {
            return StringTable.StringCache[1195];
        }

        public static string CachedString1196()
        {
            return StringTable.StringCache[1196];
        }

        /// <summary>
        /// Returns slot 1205 as stored; null comes back if nothing has written this element.
        /// </summary>
        public static string CachedString1205()
        {
            return StringTable.StringCache[1205];
        }

        public static string CachedString1214()
        {
            return StringTable.StringCache[1214];
        }

        public static string CachedString1223()
        {
            return StringTable.StringCache[1223];
        }

        public static string CachedString1225()
        {
            return StringTable.StringCache[1225];
        }

        public static string CachedString1226()
        {
            return StringTable.StringCache[1226];
        }

        public static string CachedString1227()
        {
            return StringTable.StringCache[1227];
        }

        public static string CachedString1228()
        {
            return StringTable.StringCache[1228];
        }

        public static string CachedString1229()
        {
            return StringTable.StringCache[1229];
        }

        public static string CachedString1230()
        {
            return StringTable.StringCache[1230];
        }

        public static string CachedString1231()
        {
            return StringTable.StringCache[1231];
        }

        /// <summary>
        /// Reads slot 1670 directly; the accessor indices jump from 1231 to 1670 here, and this
        /// read needs an array longer than 1670.
        /// </summary>
        public static string CachedString1670()
        {
            return StringTable.StringCache[1670];
        }

        public static string CachedString1671()
        {
            return StringTable.StringCache[1671];
        }

        public static string CachedString1672()
        {
            return StringTable.StringCache[1672];
        }

        /// <summary>
        /// Returns slot 1719 as stored, with no decoding and no write to the cache.
        /// </summary>
        public static string CachedString1719()
        {
            return StringTable.StringCache[1719];
        }

        public static string CachedString1720()
        {
            return StringTable.StringCache[1720];
        }

        public static string CachedString1721()
        {
            return StringTable.StringCache[1721];
        }

        public static string CachedString1722()
        {
            return StringTable.StringCache[1722];
        }

        public static string CachedString1723()
        {
            return StringTable.StringCache[1723];
        }

        public static string CachedString1724()
        {
            return StringTable.StringCache[1724];
        }

        /// <summary>
        /// Reads slot 1775, the start of a run of consecutive slots that continues through the
        /// short-named accessors below.
        /// </summary>
        public static string CachedString1775()
        {
            return StringTable.StringCache[1775];
        }

        public static string CachedString1776()
        {
            return StringTable.StringCache[1776];
        }

        public static string CachedString1777()
        {
            return StringTable.StringCache[1777];
        }

        public static string CachedString1778()
        {
            return StringTable.StringCache[1778];
        }

        public static string CachedString1779()
        {
            return StringTable.StringCache[1779];
        }

        public static string CachedString1780()
        {
            return StringTable.StringCache[1780];
        }

        public static string CachedString1781()
        {
            return StringTable.StringCache[1781];
        }

        public static string CachedString1782()
        {
            return StringTable.StringCache[1782];
        }

        /// <summary>
        /// Returns slot 1783 as stored; from here on the slot numbers rise by exactly one per
        /// accessor, whatever the method name.
        /// </summary>
        public static string Hj()
        {
            return StringTable.StringCache[1783];
        }

        public static string iU()
        {
            return StringTable.StringCache[1784];
        }

        public static string jG()
        {
            return StringTable.StringCache[1785];
        }

        public static string QD()
        {
            return StringTable.StringCache[1786];
        }

        public static string jH()
        {
            return StringTable.StringCache[1787];
        }

        public static string Qd()
        {
            return StringTable.StringCache[1788];
        }

        public static string KU()
        {
            return StringTable.StringCache[1789];
        }

        public static string Ku()
        {
            return StringTable.StringCache[1790];
        }

        public static string KV()
        {
            return StringTable.StringCache[1791];
        }

        public static string Kv()
        {
            return StringTable.StringCache[1792];
        }

        public static string KW()
        {
            return StringTable.StringCache[1793];
        }

        public static string jg()
        {
            return StringTable.StringCache[1794];
        }

        public static string Kw()
        {
            return StringTable.StringCache[1795];
        }

        public static string QE()
        {
            return StringTable.StringCache[1796];
        }

        /// <summary>
        /// Returns slot 1797 directly; a null element is passed through to the caller.
        /// </summary>
        public static string qH()
        {
            return StringTable.StringCache[1797];
        }

        public static string qh()
        {
            return StringTable.StringCache[1798];
        }

        public static string qI()
        {
            return StringTable.StringCache[1799];
        }

        public static string jU()
        {
            return StringTable.StringCache[1800];
        }

        public static string KX()
        {
            return StringTable.StringCache[1801];
        }

        public static string qi()
        {
            return StringTable.StringCache[1802];
        }

        public static string qj()
        {
            return StringTable.StringCache[1803];
        }

        public static string qJ()
        {
            return StringTable.StringCache[1804];
        }

        public static string qK()
        {
            return StringTable.StringCache[1805];
        }

        public static string Qr()
        {
            return StringTable.StringCache[1806];
        }

        public static string Qt()
        {
            return StringTable.StringCache[1807];
        }

        public static string qk()
        {
            return StringTable.StringCache[1808];
        }

        public static string qL()
        {
            return StringTable.StringCache[1809];
        }

        public static string qM()
        {
            return StringTable.StringCache[1810];
        }

        public static string ql()
        {
            return StringTable.StringCache[1811];
        }

        public static string qm()
        {
            return StringTable.StringCache[1812];
        }

        /// <summary>
        /// Reads slot 1813 as stored; StringCache must be longer than 1813 elements.
        /// </summary>
        public static string qN()
        {
            return StringTable.StringCache[1813];
        }

        public static string qn()
        {
            return StringTable.StringCache[1814];
        }

        public static string qO()
        {
            return StringTable.StringCache[1815];
        }

        public static string qo()
        {
            return StringTable.StringCache[1816];
        }

        public static string qP()
        {
            return StringTable.StringCache[1817];
        }

        public static string qp()
        {
            return StringTable.StringCache[1818];
        }

        public static string qq()
        {
            return StringTable.StringCache[1819];
        }

        public static string qQ()
        {
            return StringTable.StringCache[1820];
        }

        public static string qR()
        {
            return StringTable.StringCache[1821];
        }

        public static string qr()
        {
            return StringTable.StringCache[1822];
        }

        public static string qS()
        {
            return StringTable.StringCache[1823];
        }

        public static string qs()
        {
            return StringTable.StringCache[1824];
        }

        public static string qT()
        {
            return StringTable.StringCache[1825];
        }

        public static string qt()
        {
            return StringTable.StringCache[1826];
        }

        public static string Qv()
        {
            return StringTable.StringCache[1827];
        }

        public static string qU()
        {
            return StringTable.StringCache[1828];
        }

        public static string qV()
        {
            return StringTable.StringCache[1829];
        }

        public static string qu()
        {
            return StringTable.StringCache[1830];
        }

        public static string qv()
        {
            return StringTable.StringCache[1831];
        }

        public static string qW()
        {
            return StringTable.StringCache[1832];
        }

        /// <summary>
        /// Returns slot 1833; like every accessor above 353 it performs no decode, so the slot must
        /// be filled beforehand.
        /// </summary>
        public static string PE()
        {
            return StringTable.StringCache[1833];
        }

        public static string qw()
        {
            return StringTable.StringCache[1834];
        }

        public static string qx()
        {
            return StringTable.StringCache[1835];
        }

        public static string qX()
        {
            return StringTable.StringCache[1836];
        }

        public static string qY()
        {
            return StringTable.StringCache[1837];
        }

        public static string qy()
        {
            return StringTable.StringCache[1838];
        }

        /// <summary>
        /// Reads slot 1839, the first of thirteen consecutive slots through 1851 read by similarly
        /// numbered accessors.
        /// </summary>
        public static string InheritedElementName01()
        {
            return StringTable.StringCache[1839];
        }

        public static string InheritedElementName02()
        {
            return StringTable.StringCache[1840];
        }

        public static string InheritedElementName03()
        {
            return StringTable.StringCache[1841];
        }

        public static string InheritedElementName04()
        {
            return StringTable.StringCache[1842];
        }

        public static string InheritedElementName05()
        {
            return StringTable.StringCache[1843];
        }

        public static string InheritedElementName06()
        {
            return StringTable.StringCache[1844];
        }

        public static string InheritedElementName07()
        {
            return StringTable.StringCache[1845];
        }

        public static string InheritedElementName08()
        {
            return StringTable.StringCache[1846];
        }

        public static string InheritedElementName09()
        {
            return StringTable.StringCache[1847];
        }

        public static string InheritedElementName10()
        {
            return StringTable.StringCache[1848];
        }

        public static string InheritedElementName11()
        {
            return StringTable.StringCache[1849];
        }

        public static string InheritedElementName12()
        {
            return StringTable.StringCache[1850];
        }

        public static string InheritedElementName13()
        {
            return StringTable.StringCache[1851];
        }

        /// <summary>
        /// Returns slot 1852 directly; the name plays no part in the lookup, only the fixed index
        /// does.
        /// </summary>
        public static string GeometriaElementName()
        {
            return StringTable.StringCache[1852];
        }

        public static string PoliliniaKierunkowaElementName()
        {
            return StringTable.StringCache[1853];
        }

        public static string RodzajUrzTranspElementName()
        {
            return StringTable.StringCache[1854];
        }

        public static string RodzajUrzTranspPropertyName()
        {
            return StringTable.StringCache[1855];
        }

        public static string UrzadzenieTransportoweUnknownElement()
        {
            return StringTable.StringCache[1856];
        }

        public static string PoliliniaKierunkowaPropertyName()
        {
            return StringTable.StringCache[1857];
        }

        public static string GeometriaPropertyName()
        {
            return StringTable.StringCache[1858];
        }

        /// <summary>
        /// Reads slot 1859 as stored; null comes back if the element was never assigned.
        /// </summary>
        public static string BaseObjectElementName()
        {
            return StringTable.StringCache[1859];
        }

        public static string RodzajBudTechnElementName()
        {
            return StringTable.StringCache[1860];
        }

        public static string RodzajBudTechnPropertyName()
        {
            return StringTable.StringCache[1861];
        }

        public static string WysokaBudowlaTechnicznaUnknownElement()
        {
            return StringTable.StringCache[1862];
        }

        public static string RodzajZbiornikaElementName()
        {
            return StringTable.StringCache[1863];
        }

        public static string RodzajZbiornikaPropertyName()
        {
            return StringTable.StringCache[1864];
        }

        public static string ZbiornikTechnicznyUnknownElement()
        {
            return StringTable.StringCache[1865];
        }

        /// <summary>
        /// Returns slot 1866; the array bound must exceed 1866 for the read to succeed.
        /// </summary>
        public static string qe()
        {
            return StringTable.StringCache[1866];
        }

        public static string qF()
        {
            return StringTable.StringCache[1867];
        }

        public static string qf()
        {
            return StringTable.StringCache[1868];
        }

        public static string qG()
        {
            return StringTable.StringCache[1869];
        }

        public static string qg()
        {
            return StringTable.StringCache[1870];
        }

        public static string QH()
        {
            return StringTable.StringCache[1871];
        }

        public static string QI()
        {
            return StringTable.StringCache[1872];
        }

        public static string Qh()
        {
            return StringTable.StringCache[1873];
        }

        public static string Qi()
        {
            return StringTable.StringCache[1874];
        }

        public static string QJ()
        {
            return StringTable.StringCache[1875];
        }

        public static string Qj()
        {
            return StringTable.StringCache[1876];
        }

        public static string QK()
        {
            return StringTable.StringCache[1877];
        }

        public static string Qk()
        {
            return StringTable.StringCache[1878];
        }

        public static string QL()
        {
            return StringTable.StringCache[1879];
        }

        public static string Ql()
        {
            return StringTable.StringCache[1880];
        }

        public static string QM()
        {
            return StringTable.StringCache[1881];
        }

        /// <summary>
        /// Reads slot 1882 directly, with no fallback and no cache write.
        /// </summary>
        public static string iT()
        {
            return StringTable.StringCache[1882];
        }

        public static string JY()
        {
            return StringTable.StringCache[1883];
        }

        public static string Jy()
        {
            return StringTable.StringCache[1884];
        }

        public static string JZ()
        {
            return StringTable.StringCache[1885];
        }

        public static string Jz()
        {
            return StringTable.StringCache[1886];
        }

        public static string KR()
        {
            return StringTable.StringCache[1887];
        }

        public static string Kr()
        {
            return StringTable.StringCache[1888];
        }

        public static string KS()
        {
            return StringTable.StringCache[1889];
        }

        /// <summary>
        /// Returns slot 1890 as stored; the same reference comes back on every call until the
        /// element is replaced.
        /// </summary>
        public static string PO()
        {
            return StringTable.StringCache[1890];
        }

        public static string Po()
        {
            return StringTable.StringCache[1891];
        }

        public static string PP()
        {
            return StringTable.StringCache[1892];
        }

        public static string Pp()
        {
            return StringTable.StringCache[1893];
        }

        public static string PQ()
        {
            return StringTable.StringCache[1894];
        }

        public static string Pq()
        {
            return StringTable.StringCache[1895];
        }

        public static string PR()
        {
            return StringTable.StringCache[1896];
        }

        public static string Pr()
        {
            return StringTable.StringCache[1897];
        }

        public static string PS()
        {
            return StringTable.StringCache[1898];
        }

        public static string Ps()
        {
            return StringTable.StringCache[1899];
        }

        public static string PT()
        {
            return StringTable.StringCache[1900];
        }

        public static string Pt()
        {
            return StringTable.StringCache[1901];
        }

        public static string Fx()
        {
            return StringTable.StringCache[1902];
        }

        public static string PU()
        {
            return StringTable.StringCache[1903];
        }

        public static string Pu()
        {
            return StringTable.StringCache[1904];
        }

        public static string FX()
        {
            return StringTable.StringCache[1905];
        }

        public static string Jq()
        {
            return StringTable.StringCache[1906];
        }

        public static string Kt()
        {
            return StringTable.StringCache[1907];
        }

        public static string Dx()
        {
            return StringTable.StringCache[1908];
        }

        public static string dA()
        {
            return StringTable.StringCache[1909];
        }

        public static string PV()
        {
            return StringTable.StringCache[1910];
        }

        public static string Pv()
        {
            return StringTable.StringCache[1911];
        }

        public static string PW()
        {
            return StringTable.StringCache[1912];
        }

        public static string Pw()
        {
            return StringTable.StringCache[1913];
        }

        public static string PX()
        {
            return StringTable.StringCache[1914];
        }

        public static string Px()
        {
            return StringTable.StringCache[1915];
        }

        public static string PY()
        {
            return StringTable.StringCache[1916];
        }

        public static string Py()
        {
            return StringTable.StringCache[1917];
        }

        /// <summary>
        /// Reads slot 1918 directly; a null element is passed straight through.
        /// </summary>
        public static string pk()
        {
            return StringTable.StringCache[1918];
        }

        public static string pL()
        {
            return StringTable.StringCache[1919];
        }

        public static string pl()
        {
            return StringTable.StringCache[1920];
        }

        public static string pM()
        {
            return StringTable.StringCache[1921];
        }

        public static string pm()
        {
            return StringTable.StringCache[1922];
        }

        public static string pN()
        {
            return StringTable.StringCache[1923];
        }

        public static string iC()
        {
            return StringTable.StringCache[1924];
        }

        public static string pQ()
        {
            return StringTable.StringCache[1925];
        }

        public static string pq()
        {
            return StringTable.StringCache[1926];
        }

        public static string pR()
        {
            return StringTable.StringCache[1927];
        }

        public static string pr()
        {
            return StringTable.StringCache[1928];
        }

        public static string pS()
        {
            return StringTable.StringCache[1929];
        }

        public static string ps()
        {
            return StringTable.StringCache[1930];
        }

        /// <summary>
        /// Returns slot 1931; StringCache must hold more than 1931 elements at call time.
        /// </summary>
        public static string NJ()
        {
            return StringTable.StringCache[1931];
        }

        public static string Nj()
        {
            return StringTable.StringCache[1932];
        }

        public static string NK()
        {
            return StringTable.StringCache[1933];
        }

        public static string MJ()
        {
            return StringTable.StringCache[1934];
        }

        public static string FG()
        {
            return StringTable.StringCache[1935];
        }

        public static string Nk()
        {
            return StringTable.StringCache[1936];
        }

        public static string NL()
        {
            return StringTable.StringCache[1937];
        }

        public static string Nm()
        {
            return StringTable.StringCache[1938];
        }

        public static string NN()
        {
            return StringTable.StringCache[1939];
        }

        public static string Nl()
        {
            return StringTable.StringCache[1940];
        }

        public static string NM()
        {
            return StringTable.StringCache[1941];
        }

        public static string Nn()
        {
            return StringTable.StringCache[1942];
        }

        public static string NO()
        {
            return StringTable.StringCache[1943];
        }

        public static string No()
        {
            return StringTable.StringCache[1944];
        }

        public static string NP()
        {
            return StringTable.StringCache[1945];
        }

        public static string Np()
        {
            return StringTable.StringCache[1946];
        }

        public static string NQ()
        {
            return StringTable.StringCache[1947];
        }

        public static string fq()
        {
            return StringTable.StringCache[1948];
        }

        public static string Nq()
        {
            return StringTable.StringCache[1949];
        }

        public static string NR()
        {
            return StringTable.StringCache[1950];
        }

        public static string Nr()
        {
            return StringTable.StringCache[1951];
        }

        public static string NS()
        {
            return StringTable.StringCache[1952];
        }

        public static string Ns()
        {
            return StringTable.StringCache[1953];
        }

        public static string NT()
        {
            return StringTable.StringCache[1954];
        }

        /// <summary>
        /// Reads slot 1955 as stored, with no decoding involved.
        /// </summary>
        public static string OM()
        {
            return StringTable.StringCache[1955];
        }

        public static string MF()
        {
            return StringTable.StringCache[1956];
        }

        public static string Nu()
        {
            return StringTable.StringCache[1957];
        }

        public static string FE()
        {
            return StringTable.StringCache[1958];
        }

        public static string no()
        {
            return StringTable.StringCache[1959];
        }

        public static string NX()
        {
            return StringTable.StringCache[1960];
        }

        public static string Nx()
        {
            return StringTable.StringCache[1961];
        }

        public static string Om()
        {
            return StringTable.StringCache[1962];
        }

        public static string ne()
        {
            return StringTable.StringCache[1963];
        }

        public static string ON()
        {
            return StringTable.StringCache[1964];
        }

        public static string Ff()
        {
            return StringTable.StringCache[1965];
        }

        public static string FH()
        {
            return StringTable.StringCache[1966];
        }

        public static string On()
        {
            return StringTable.StringCache[1967];
        }

        public static string OO()
        {
            return StringTable.StringCache[1968];
        }

        public static string Oo()
        {
            return StringTable.StringCache[1969];
        }

        public static string OP()
        {
            return StringTable.StringCache[1970];
        }

        public static string me()
        {
            return StringTable.StringCache[1971];
        }

        public static string mF()
        {
            return StringTable.StringCache[1972];
        }

        public static string Op()
        {
            return StringTable.StringCache[1973];
        }

        public static string OQ()
        {
            return StringTable.StringCache[1974];
        }

        public static string Oq()
        {
            return StringTable.StringCache[1975];
        }

        public static string OR()
        {
            return StringTable.StringCache[1976];
        }

        public static string Or()
        {
            return StringTable.StringCache[1977];
        }

        public static string OS()
        {
            return StringTable.StringCache[1978];
        }

        public static string Os()
        {
            return StringTable.StringCache[1979];
        }

        public static string OT()
        {
            return StringTable.StringCache[1980];
        }

        public static string Ot()
        {
            return StringTable.StringCache[1981];
        }

        /// <summary>
        /// Returns slot 1982 directly; nothing fills it on demand, so it must be set in advance.
        /// </summary>
        public static string Oa()
        {
            return StringTable.StringCache[1982];
        }

        public static string Ob()
        {
            return StringTable.StringCache[1983];
        }

        public static string OU()
        {
            return StringTable.StringCache[1984];
        }

        public static string nV()
        {
            return StringTable.StringCache[1985];
        }

        public static string nv()
        {
            return StringTable.StringCache[1986];
        }

        public static string nU()
        {
            return StringTable.StringCache[1987];
        }

        public static string Ou()
        {
            return StringTable.StringCache[1988];
        }

        public static string OV()
        {
            return StringTable.StringCache[1989];
        }

        public static string Ov()
        {
            return StringTable.StringCache[1990];
        }

        public static string OW()
        {
            return StringTable.StringCache[1991];
        }

        public static string Ow()
        {
            return StringTable.StringCache[1992];
        }

        public static string OX()
        {
            return StringTable.StringCache[1993];
        }

        public static string Mn()
        {
            return StringTable.StringCache[1994];
        }

        public static string mk()
        {
            return StringTable.StringCache[1995];
        }

        public static string mK()
        {
            return StringTable.StringCache[1996];
        }

        public static string Ox()
        {
            return StringTable.StringCache[1997];
        }

        public static string OY()
        {
            return StringTable.StringCache[1998];
        }

        public static string Oy()
        {
            return StringTable.StringCache[1999];
        }

        public static string OZ()
        {
            return StringTable.StringCache[2000];
        }

        public static string Oz()
        {
            return StringTable.StringCache[2001];
        }

        public static string oA()
        {
            return StringTable.StringCache[2002];
        }

        public static string oa()
        {
            return StringTable.StringCache[2003];
        }

        public static string FZ()
        {
            return StringTable.StringCache[2004];
        }

        public static string Fz()
        {
            return StringTable.StringCache[2005];
        }

        public static string fA()
        {
            return StringTable.StringCache[2006];
        }

        public static string fa()
        {
            return StringTable.StringCache[2007];
        }

        public static string fB()
        {
            return StringTable.StringCache[2008];
        }

        public static string fb()
        {
            return StringTable.StringCache[2009];
        }

        public static string fC()
        {
            return StringTable.StringCache[2010];
        }

        public static string fc()
        {
            return StringTable.StringCache[2011];
        }

        public static string fD()
        {
            return StringTable.StringCache[2012];
        }

        public static string fd()
        {
            return StringTable.StringCache[2013];
        }

        public static string fE()
        {
            return StringTable.StringCache[2014];
        }

        public static string fe()
        {
            return StringTable.StringCache[2015];
        }

        /// <summary>
        /// Reads slot 2016 as stored; a shorter array throws IndexOutOfRangeException here.
        /// </summary>
        public static string dh()
        {
            return StringTable.StringCache[2016];
        }

        public static string PC()
        {
            return StringTable.StringCache[2017];
        }

        public static string Pc()
        {
            return StringTable.StringCache[2018];
        }

        public static string PD()
        {
            return StringTable.StringCache[2019];
        }

        public static string Pd()
        {
            return StringTable.StringCache[2020];
        }

        public static string Pe()
        {
            return StringTable.StringCache[2021];
        }

        public static string PF()
        {
            return StringTable.StringCache[2022];
        }

        public static string Pf()
        {
            return StringTable.StringCache[2023];
        }

        public static string NI()
        {
            return StringTable.StringCache[2024];
        }

        public static string Ni()
        {
            return StringTable.StringCache[2025];
        }

        public static string PG()
        {
            return StringTable.StringCache[2026];
        }

        public static string ob()
        {
            return StringTable.StringCache[2027];
        }

        public static string Pg()
        {
            return StringTable.StringCache[2028];
        }

        public static string PH()
        {
            return StringTable.StringCache[2029];
        }

        public static string Ph()
        {
            return StringTable.StringCache[2030];
        }

        public static string oD()
        {
            return StringTable.StringCache[2031];
        }

        public static string PI()
        {
            return StringTable.StringCache[2032];
        }

        public static string Pi()
        {
            return StringTable.StringCache[2033];
        }

        public static string PJ()
        {
            return StringTable.StringCache[2034];
        }

        public static string Pj()
        {
            return StringTable.StringCache[2035];
        }

        public static string PK()
        {
            return StringTable.StringCache[2036];
        }

        public static string oF()
        {
            return StringTable.StringCache[2037];
        }

        public static string Pk()
        {
            return StringTable.StringCache[2038];
        }

        public static string PL()
        {
            return StringTable.StringCache[2039];
        }

        public static string Pl()
        {
            return StringTable.StringCache[2040];
        }

        public static string PM()
        {
            return StringTable.StringCache[2041];
        }

        public static string nx()
        {
            return StringTable.StringCache[2042];
        }

        public static string Pm()
        {
            return StringTable.StringCache[2043];
        }

        public static string PN()
        {
            return StringTable.StringCache[2044];
        }

        public static string Pn()
        {
            return StringTable.StringCache[2045];
        }

        /// <summary>
        /// Returns slot 2046 directly; null if the slot was never written.
        /// </summary>
        public static string mu()
        {
            return StringTable.StringCache[2046];
        }

        public static string mV()
        {
            return StringTable.StringCache[2047];
        }

        public static string mv()
        {
            return StringTable.StringCache[2048];
        }

        public static string mW()
        {
            return StringTable.StringCache[2049];
        }

        public static string mw()
        {
            return StringTable.StringCache[2050];
        }

        public static string mX()
        {
            return StringTable.StringCache[2051];
        }

        public static string mx()
        {
            return StringTable.StringCache[2052];
        }

        public static string mY()
        {
            return StringTable.StringCache[2053];
        }

        public static string my()
        {
            return StringTable.StringCache[2054];
        }

        public static string mZ()
        {
            return StringTable.StringCache[2055];
        }

        public static string mz()
        {
            return StringTable.StringCache[2056];
        }

        public static string NA()
        {
            return StringTable.StringCache[2057];
        }

        public static string Na()
        {
            return StringTable.StringCache[2058];
        }

        public static string NB()
        {
            return StringTable.StringCache[2059];
        }

        public static string Nb()
        {
            return StringTable.StringCache[2060];
        }

        public static string NC()
        {
            return StringTable.StringCache[2061];
        }

        public static string Nc()
        {
            return StringTable.StringCache[2062];
        }

        public static string ND()
        {
            return StringTable.StringCache[2063];
        }

        public static string Nd()
        {
            return StringTable.StringCache[2064];
        }

        public static string NE()
        {
            return StringTable.StringCache[2065];
        }

        public static string Ne()
        {
            return StringTable.StringCache[2066];
        }

        public static string NF()
        {
            return StringTable.StringCache[2067];
        }

        public static string Nf()
        {
            return StringTable.StringCache[2068];
        }

        public static string NG()
        {
            return StringTable.StringCache[2069];
        }

        public static string Ng()
        {
            return StringTable.StringCache[2070];
        }

        public static string Nh()
        {
            return StringTable.StringCache[2071];
        }

        public static string NH()
        {
            return StringTable.StringCache[2072];
        }

        /// <summary>
        /// Reads slot 2073 as stored; the next accessors continue at 2074 upward in steps of one.
        /// </summary>
        public static string an()
        {
            return StringTable.StringCache[2073];
        }

        /// <summary>
        /// Returns slot 2074, the first of nine consecutive slots through 2082 read by numbered
        /// accessors.
        /// </summary>
        public static string ElementBazowy1()
        {
            return StringTable.StringCache[2074];
        }

        public static string ElementBazowy2()
        {
            return StringTable.StringCache[2075];
        }

        public static string ElementBazowy3()
        {
            return StringTable.StringCache[2076];
        }

        public static string ElementBazowy4()
        {
            return StringTable.StringCache[2077];
        }

        public static string ElementBazowy5()
        {
            return StringTable.StringCache[2078];
        }

        public static string ElementBazowy6()
        {
            return StringTable.StringCache[2079];
        }

        public static string ElementBazowy7()
        {
            return StringTable.StringCache[2080];
        }

        public static string ElementBazowy8()
        {
            return StringTable.StringCache[2081];
        }

        public static string ElementBazowy9()
        {
            return StringTable.StringCache[2082];
        }

        /// <summary>
        /// Reads slot 2083 directly; the long name does not affect the lookup, which uses only this
        /// index.
        /// </summary>
        public static string UdzialGospodarowaniaNieruchomosciaSPLubJST_licznikUlamkaOkreslajacegoWartoscUdzialu()
        {
            return StringTable.StringCache[2083];
        }

        public static string UdzialGospodarowaniaNieruchomosciaSPLubJST_mianownikUlamkaOkreslajacegoWartoscUdzialu()
        {
            return StringTable.StringCache[2084];
        }

        public static string UdzialGospodarowaniaNieruchomosciaSPLubJST_podgrupaRej()
        {
            return StringTable.StringCache[2085];
        }

        public static string UdzialGospodarowaniaNieruchomosciaSPLubJST_podgrupaRej_Nazwa()
        {
            return StringTable.StringCache[2086];
        }

        public static string UdzialGospodarowaniaNieruchomosciaSPLubJST_rodzajUprawnien()
        {
            return StringTable.StringCache[2087];
        }

        public static string UdzialGospodarowaniaNieruchomosciaSPLubJST_waznoscOd()
        {
            return StringTable.StringCache[2088];
        }

        public static string UdzialGospodarowaniaNieruchomosciaSPLubJST_waznoscDo()
        {
            return StringTable.StringCache[2089];
        }

        public static string EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST_podmiotUdzialuGZ()
        {
            return StringTable.StringCache[2090];
        }

        public static string EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST_przedmiotUdzialuGZ()
        {
            return StringTable.StringCache[2091];
        }

        /// <summary>
        /// Returns slot 2092 as stored, with no fallback if the element is null.
        /// </summary>
        public static string XML_Obcy()
        {
            return StringTable.StringCache[2092];
        }

        public static string UdzialGospodarowaniaNieruchomosciaSPLubJST_licznikUlamkaOkreslajacegoWartoscUdzialu_Nazwa()
        {
            return StringTable.StringCache[2093];
        }

        public static string UdzialGospodarowaniaNieruchomosciaSPLubJST_mianownikUlamkaOkreslajacegoWartoscUdzialu_Nazwa()
        {
            return StringTable.StringCache[2094];
        }

        public static string UdzialGospodarowaniaNieruchomosciaSPLubJST_rodzajUprawnien_Nazwa()
        {
            return StringTable.StringCache[2095];
        }

        public static string UdzialGospodarowaniaNieruchomosciaSPLubJST_podmiotUdzialuGZ()
        {
            return StringTable.StringCache[2096];
        }

        public static string UdzialGospodarowaniaNieruchomosciaSPLubJST_przedmiotUdzialuGZ()
        {
            return StringTable.StringCache[2097];
        }

        public static string UdzialGospodarowaniaNieruchomosciaSPLubJST_waznoscDo_Nazwa()
        {
            return StringTable.StringCache[2098];
        }

        public static string UdzialGospodarowaniaNieruchomosciaSPLubJST_waznoscOd_Nazwa()
        {
            return StringTable.StringCache[2099];
        }

        /// <summary>
        /// Reads slot 2100 directly; StringCache must be longer than 2100 elements.
        /// </summary>
        public static string EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST()
        {
            return StringTable.StringCache[2100];
        }

        /// <summary>
        /// Returns slot 2101 as stored; repeated calls read the same element each time.
        /// </summary>
        public static string Ukosnik1()
        {
            return StringTable.StringCache[2101];
        }

        /// <summary>
        /// Reads slot 2102 directly, with no decoding and no write.
        /// </summary>
        public static string MO()
        {
            return StringTable.StringCache[2102];
        }

        public static string Mv()
        {
            return StringTable.StringCache[2103];
        }

        public static string MW()
        {
            return StringTable.StringCache[2104];
        }

        public static string Mw()
        {
            return StringTable.StringCache[2105];
        }

        public static string MX()
        {
            return StringTable.StringCache[2106];
        }

        public static string Mx()
        {
            return StringTable.StringCache[2107];
        }

        public static string MY()
        {
            return StringTable.StringCache[2108];
        }

        public static string MZ()
        {
            return StringTable.StringCache[2109];
        }

        public static string My()
        {
            return StringTable.StringCache[2110];
        }

        public static string MQ()
        {
            return StringTable.StringCache[2111];
        }

        public static string Mz()
        {
            return StringTable.StringCache[2112];
        }

        public static string mA()
        {
            return StringTable.StringCache[2113];
        }

        public static string ma()
        {
            return StringTable.StringCache[2114];
        }

        public static string mB()
        {
            return StringTable.StringCache[2115];
        }

        public static string mb()
        {
            return StringTable.StringCache[2116];
        }

        public static string mC()
        {
            return StringTable.StringCache[2117];
        }

        public static string iA()
        {
            return StringTable.StringCache[2118];
        }

        public static string ia()
        {
            return StringTable.StringCache[2119];
        }

        public static string iB()
        {
            return StringTable.StringCache[2120];
        }

        public static string ib()
        {
            return StringTable.StringCache[2121];
        }

        public static string hp()
        {
            return StringTable.StringCache[2122];
        }

        public static string hQ()
        {
            return StringTable.StringCache[2123];
        }

        public static string hq()
        {
            return StringTable.StringCache[2124];
        }

        /// <summary>
        /// Returns slot 2125 as stored; a null element is handed to the caller unchanged.
        /// </summary>
        public static string FQ()
        {
            return StringTable.StringCache[2125];
        }

        public static string Fq()
        {
            return StringTable.StringCache[2126];
        }

        public static string FR()
        {
            return StringTable.StringCache[2127];
        }

        public static string Fr()
        {
            return StringTable.StringCache[2128];
        }

        public static string FS()
        {
            return StringTable.StringCache[2129];
        }

        public static string Fs()
        {
            return StringTable.StringCache[2130];
        }

        public static string FT()
        {
            return StringTable.StringCache[2131];
        }

        public static string Ft()
        {
            return StringTable.StringCache[2132];
        }

        public static string FU()
        {
            return StringTable.StringCache[2133];
        }

        public static string Fu()
        {
            return StringTable.StringCache[2134];
        }

        public static string FV()
        {
            return StringTable.StringCache[2135];
        }

        public static string Fv()
        {
            return StringTable.StringCache[2136];
        }

        public static string FW()
        {
            return StringTable.StringCache[2137];
        }

        public static string Fw()
        {
            return StringTable.StringCache[2138];
        }

        public static string FY()
        {
            return StringTable.StringCache[2139];
        }

        public static string Fy()
        {
            return StringTable.StringCache[2140];
        }

        /// <summary>
        /// Reads slot 2141 directly; the array bound must exceed 2141.
        /// </summary>
        public static string jZ()
        {
            return StringTable.StringCache[2141];
        }

        public static string KF()
        {
            return StringTable.StringCache[2142];
        }

        public static string jz()
        {
            return StringTable.StringCache[2143];
        }

        public static string Kf()
        {
            return StringTable.StringCache[2144];
        }

        public static string KA()
        {
            return StringTable.StringCache[2145];
        }

        public static string KG()
        {
            return StringTable.StringCache[2146];
        }

        public static string Ka()
        {
            return StringTable.StringCache[2147];
        }

        public static string KB()
        {
            return StringTable.StringCache[2148];
        }

        public static string Kb()
        {
            return StringTable.StringCache[2149];
        }

        public static string KC()
        {
            return StringTable.StringCache[2150];
        }

        public static string Kc()
        {
            return StringTable.StringCache[2151];
        }

        public static string KD()
        {
            return StringTable.StringCache[2152];
        }

        public static string Kd()
        {
            return StringTable.StringCache[2153];
        }

        public static string KE()
        {
            return StringTable.StringCache[2154];
        }

        public static string Ke()
        {
            return StringTable.StringCache[2155];
        }

        public static string Kg()
        {
            return StringTable.StringCache[2156];
        }

        public static string KH()
        {
            return StringTable.StringCache[2157];
        }

        public static string Kh()
        {
            return StringTable.StringCache[2158];
        }

        public static string KI()
        {
            return StringTable.StringCache[2159];
        }

        public static string Ki()
        {
            return StringTable.StringCache[2160];
        }

        public static string KJ()
        {
            return StringTable.StringCache[2161];
        }

        public static string Kj()
        {
            return StringTable.StringCache[2162];
        }

        public static string KK()
        {
            return StringTable.StringCache[2163];
        }

        public static string Kk()
        {
            return StringTable.StringCache[2164];
        }

        public static string KL()
        {
            return StringTable.StringCache[2165];
        }

        public static string Jx()
        {
            return StringTable.StringCache[2166];
        }

        public static string Kl()
        {
            return StringTable.StringCache[2167];
        }

        /// <summary>
        /// Returns slot 2168 as stored; nothing here fills it on demand.
        /// </summary>
        public static string Rh()
        {
            return StringTable.StringCache[2168];
        }

        public static string iS()
        {
            return StringTable.StringCache[2169];
        }

        public static string JW()
        {
            return StringTable.StringCache[2170];
        }

        public static string Jw()
        {
            return StringTable.StringCache[2171];
        }

        public static string JX()
        {
            return StringTable.StringCache[2172];
        }

        public static string le()
        {
            return StringTable.StringCache[2173];
        }

        public static string lo()
        {
            return StringTable.StringCache[2174];
        }

        public static string lP()
        {
            return StringTable.StringCache[2175];
        }

        public static string lp()
        {
            return StringTable.StringCache[2176];
        }

        /// <summary>
        /// Reads slot 2177 directly; null comes back if no value was stored.
        /// </summary>
        public static string RI()
        {
            return StringTable.StringCache[2177];
        }

        public static string Ri()
        {
            return StringTable.StringCache[2178];
        }

        public static string RJ()
        {
            return StringTable.StringCache[2179];
        }

        public static string Rj()
        {
            return StringTable.StringCache[2180];
        }

        public static string RK()
        {
            return StringTable.StringCache[2181];
        }

        public static string Rk()
        {
            return StringTable.StringCache[2182];
        }

        public static string RL()
        {
            return StringTable.StringCache[2183];
        }

        public static string Rl()
        {
            return StringTable.StringCache[2184];
        }

        public static string RM()
        {
            return StringTable.StringCache[2185];
        }

        public static string Rm()
        {
            return StringTable.StringCache[2186];
        }

        public static string RN()
        {
            return StringTable.StringCache[2187];
        }

        public static string lr()
        {
            return StringTable.StringCache[2188];
        }

        public static string Rn()
        {
            return StringTable.StringCache[2189];
        }

        public static string lJ()
        {
            return StringTable.StringCache[2190];
        }

        public static string RO()
        {
            return StringTable.StringCache[2191];
        }

        public static string Ro()
        {
            return StringTable.StringCache[2192];
        }

        public static string RP()
        {
            return StringTable.StringCache[2193];
        }

        public static string ln()
        {
            return StringTable.StringCache[2194];
        }

        public static string Rp()
        {
            return StringTable.StringCache[2195];
        }

        public static string RQ()
        {
            return StringTable.StringCache[2196];
        }

        public static string Rq()
        {
            return StringTable.StringCache[2197];
        }

        public static string RR()
        {
            return StringTable.StringCache[2198];
        }

        public static string Rr()
        {
            return StringTable.StringCache[2199];
        }

        public static string RS()
        {
            return StringTable.StringCache[2200];
        }

        public static string lj()
        {
            return StringTable.StringCache[2201];
        }

        public static string lK()
        {
            return StringTable.StringCache[2202];
        }

        public static string Rs()
        {
            return StringTable.StringCache[2203];
        }

        public static string ll()
        {
            return StringTable.StringCache[2204];
        }

        public static string lM()
        {
            return StringTable.StringCache[2205];
        }

        public static string RT()
        {
            return StringTable.StringCache[2206];
        }

        public static string lN()
        {
            return StringTable.StringCache[2207];
        }

        public static string Rt()
        {
            return StringTable.StringCache[2208];
        }

        public static string RU()
        {
            return StringTable.StringCache[2209];
        }

        public static string Ru()
        {
            return StringTable.StringCache[2210];
        }

        public static string dK()
        {
            return StringTable.StringCache[2211];
        }

        public static string RV()
        {
            return StringTable.StringCache[2212];
        }

        /// <summary>
        /// Returns slot 2213 as stored; the array must hold more than 2213 elements for the read to
        /// succeed.
        /// </summary>
        public static string IdIIPElementName()
        {
            return StringTable.StringCache[2213];
        }

        public static string IdentyfikatorElementName()
        {
            return StringTable.StringCache[2214];
        }

        public static string ReferencyjnyObiektElementName()
        {
            return StringTable.StringCache[2215];
        }

        public static string FeatureElementName()
        {
            return StringTable.StringCache[2216];
        }

        /// <summary>
        /// Reads slot 2217 directly, with no decode, so the value is whatever was stored there
        /// before the call.
        /// </summary>
        public static string LabelSeparator()
        {
            return StringTable.StringCache[2217];
        }

        public static string RodzajSieciElementName()
        {
            return StringTable.StringCache[2218];
        }

        public static string RodzajSieciFieldName()
        {
            return StringTable.StringCache[2219];
        }

        public static string RodzajSlupElementName()
        {
            return StringTable.StringCache[2220];
        }

        public static string RodzajSlupFieldName()
        {
            return StringTable.StringCache[2221];
        }

        public static string ZLatarniaElementName()
        {
            return StringTable.StringCache[2222];
        }

        /// <summary>
        /// Returns slot 2223, the first of nine consecutive slots through 2231 read by numbered
        /// accessors.
        /// </summary>
        public static string InheritedElementName1()
        {
            return StringTable.StringCache[2223];
        }

        public static string InheritedElementName2()
        {
            return StringTable.StringCache[2224];
        }

        public static string InheritedElementName3()
        {
            return StringTable.StringCache[2225];
        }

        public static string InheritedElementName4()
        {
            return StringTable.StringCache[2226];
        }

        public static string InheritedElementName5()
        {
            return StringTable.StringCache[2227];
        }

        public static string InheritedElementName6()
        {
            return StringTable.StringCache[2228];
        }

        public static string InheritedElementName7()
        {
            return StringTable.StringCache[2229];
        }

        public static string InheritedElementName8()
        {
            return StringTable.StringCache[2230];
        }

        public static string InheritedElementName9()
        {
            return StringTable.StringCache[2231];
        }

        /// <summary>
        /// Reads slot 2232 directly; the numbering continues from 14 here, and the slot index still
        /// rises by one.
        /// </summary>
        public static string InheritedElementName14()
        {
            return StringTable.StringCache[2232];
        }

        public static string InheritedElementName15()
        {
            return StringTable.StringCache[2233];
        }

        public static string InheritedElementName16()
        {
            return StringTable.StringCache[2234];
        }

        public static string InheritedElementName17()
        {
            return StringTable.StringCache[2235];
        }

        public static string UnknownElementFieldName()
        {
            return StringTable.StringCache[2236];
        }

        public static string ZLatarniaFieldName()
        {
            return StringTable.StringCache[2237];
        }

        public static string GeometriaFieldName()
        {
            return StringTable.StringCache[2238];
        }

        /// <summary>
        /// Returns slot 2239 as stored; a null element is passed through unchanged.
        /// </summary>
        public static string ObiektGESUTTagName()
        {
            return StringTable.StringCache[2239];
        }

        /// <summary>
        /// Reads slot 2240 directly; each call costs only an array read.
        /// </summary>
        public static string lv()
        {
            return StringTable.StringCache[2240];
        }

        public static string lW()
        {
            return StringTable.StringCache[2241];
        }

        public static string lw()
        {
            return StringTable.StringCache[2242];
        }

        public static string lX()
        {
            return StringTable.StringCache[2243];
        }

        public static string ME()
        {
            return StringTable.StringCache[2244];
        }

        public static string Me()
        {
            return StringTable.StringCache[2245];
        }

        public static string EV()
        {
            return StringTable.StringCache[2246];
        }

        /// <summary>
        /// Returns slot 2247 as stored; the array bound must exceed 2247.
        /// </summary>
        public static string HL()
        {
            return StringTable.StringCache[2247];
        }

        public static string Hl()
        {
            return StringTable.StringCache[2248];
        }

        public static string HM()
        {
            return StringTable.StringCache[2249];
        }

        public static string HP()
        {
            return StringTable.StringCache[2250];
        }

        public static string Hm()
        {
            return StringTable.StringCache[2251];
        }

        public static string HN()
        {
            return StringTable.StringCache[2252];
        }

        public static string FF()
        {
            return StringTable.StringCache[2253];
        }

        public static string Hp()
        {
            return StringTable.StringCache[2254];
        }

        public static string EY()
        {
            return StringTable.StringCache[2255];
        }

        public static string Hn()
        {
            return StringTable.StringCache[2256];
        }

        public static string HO()
        {
            return StringTable.StringCache[2257];
        }

        public static string Ho()
        {
            return StringTable.StringCache[2258];
        }

        public static string hR()
        {
            return StringTable.StringCache[2259];
        }

        public static string HQ()
        {
            return StringTable.StringCache[2260];
        }

        public static string Ht()
        {
            return StringTable.StringCache[2261];
        }

        public static string ie()
        {
            return StringTable.StringCache[2262];
        }

        public static string Eq()
        {
            return StringTable.StringCache[2263];
        }

        public static string Fa()
        {
            return StringTable.StringCache[2264];
        }

        public static string iF()
        {
            return StringTable.StringCache[2265];
        }

        public static string HD()
        {
            return StringTable.StringCache[2266];
        }

        public static string Hd()
        {
            return StringTable.StringCache[2267];
        }

        public static string FB()
        {
            return StringTable.StringCache[2268];
        }

        public static string HE()
        {
            return StringTable.StringCache[2269];
        }

        /// <summary>
        /// Reads slot 2270 directly, with no fallback for a null element.
        /// </summary>
        public static string IE()
        {
            return StringTable.StringCache[2270];
        }

        public static string Ie()
        {
            return StringTable.StringCache[2271];
        }

        public static string IF()
        {
            return StringTable.StringCache[2272];
        }

        public static string If()
        {
            return StringTable.StringCache[2273];
        }

        public static string IG()
        {
            return StringTable.StringCache[2274];
        }

        public static string Ig()
        {
            return StringTable.StringCache[2275];
        }

        public static string IH()
        {
            return StringTable.StringCache[2276];
        }

        public static string Ih()
        {
            return StringTable.StringCache[2277];
        }

        public static string II()
        {
            return StringTable.StringCache[2278];
        }

        public static string Ii()
        {
            return StringTable.StringCache[2279];
        }

        public static string IJ()
        {
            return StringTable.StringCache[2280];
        }

        public static string Ij()
        {
            return StringTable.StringCache[2281];
        }

        public static string IK()
        {
            return StringTable.StringCache[2282];
        }

        public static string Ik()
        {
            return StringTable.StringCache[2283];
        }

        public static string IL()
        {
            return StringTable.StringCache[2284];
        }

        public static string Hf()
        {
            return StringTable.StringCache[2285];
        }

        public static string Il()
        {
            return StringTable.StringCache[2286];
        }

        public static string IM()
        {
            return StringTable.StringCache[2287];
        }

        public static string Im()
        {
            return StringTable.StringCache[2288];
        }

        public static string dV()
        {
            return StringTable.StringCache[2289];
        }

        public static string IN()
        {
            return StringTable.StringCache[2290];
        }

        public static string In()
        {
            return StringTable.StringCache[2291];
        }

        public static string IO()
        {
            return StringTable.StringCache[2292];
        }

        public static string HK()
        {
            return StringTable.StringCache[2293];
        }

        public static string EO()
        {
            return StringTable.StringCache[2294];
        }

        /// <summary>
        /// Returns slot 2295 as stored; the same reference comes back until the element is
        /// replaced.
        /// </summary>
        public static string Jh()
        {
            return StringTable.StringCache[2295];
        }

        public static string Ls()
        {
            return StringTable.StringCache[2296];
        }

        public static string Ji()
        {
            return StringTable.StringCache[2297];
        }

        public static string LT()
        {
            return StringTable.StringCache[2298];
        }

        public static string jj()
        {
            return StringTable.StringCache[2299];
        }

        public static string jK()
        {
            return StringTable.StringCache[2300];
        }

        public static string jL()
        {
            return StringTable.StringCache[2301];
        }

        public static string jn()
        {
            return StringTable.StringCache[2302];
        }

        public static string jO()
        {
            return StringTable.StringCache[2303];
        }

        public static string jp()
        {
            return StringTable.StringCache[2304];
        }

        public static string jQ()
        {
            return StringTable.StringCache[2305];
        }

        public static string Lt()
        {
            return StringTable.StringCache[2306];
        }

        public static string jR()
        {
            return StringTable.StringCache[2307];
        }

        public static string LU()
        {
            return StringTable.StringCache[2308];
        }

        public static string jS()
        {
            return StringTable.StringCache[2309];
        }

        public static string js()
        {
            return StringTable.StringCache[2310];
        }

        public static string jl()
        {
            return StringTable.StringCache[2311];
        }

        public static string jM()
        {
            return StringTable.StringCache[2312];
        }

        public static string jm()
        {
            return StringTable.StringCache[2313];
        }

        public static string jN()
        {
            return StringTable.StringCache[2314];
        }

        public static string jP()
        {
            return StringTable.StringCache[2315];
        }

        /// <summary>
        /// Reads slot 2316 directly; StringCache must be longer than 2316 elements.
        /// </summary>
        public static string ge()
        {
            return StringTable.StringCache[2316];
        }

        public static string jT()
        {
            return StringTable.StringCache[2317];
        }

        public static string gt()
        {
            return StringTable.StringCache[2318];
        }

        public static string la()
        {
            return StringTable.StringCache[2319];
        }

        public static string lc()
        {
            return StringTable.StringCache[2320];
        }

        public static string lB()
        {
            return StringTable.StringCache[2321];
        }

        public static string lb()
        {
            return StringTable.StringCache[2322];
        }

        public static string lC()
        {
            return StringTable.StringCache[2323];
        }

        public static string Lw()
        {
            return StringTable.StringCache[2324];
        }

        public static string jJ()
        {
            return StringTable.StringCache[2325];
        }

        public static string jk()
        {
            return StringTable.StringCache[2326];
        }

        public static string gQ()
        {
            return StringTable.StringCache[2327];
        }

        public static string lD()
        {
            return StringTable.StringCache[2328];
        }

        public static string jy()
        {
            return StringTable.StringCache[2329];
        }

        public static string ld()
        {
            return StringTable.StringCache[2330];
        }

        public static string lE()
        {
            return StringTable.StringCache[2331];
        }

        public static string gs()
        {
            return StringTable.StringCache[2332];
        }

        public static string gT()
        {
            return StringTable.StringCache[2333];
        }

        /// <summary>
        /// Returns slot 2334 as stored; null if that element was never assigned.
        /// </summary>
        public static string gY()
        {
            return StringTable.StringCache[2334];
        }

        public static string gU()
        {
            return StringTable.StringCache[2335];
        }

        public static string gu()
        {
            return StringTable.StringCache[2336];
        }

        public static string gV()
        {
            return StringTable.StringCache[2337];
        }

        public static string gv()
        {
            return StringTable.StringCache[2338];
        }

        public static string gW()
        {
            return StringTable.StringCache[2339];
        }

        public static string gw()
        {
            return StringTable.StringCache[2340];
        }

        public static string gX()
        {
            return StringTable.StringCache[2341];
        }

        public static string gx()
        {
            return StringTable.StringCache[2342];
        }

        public static string gy()
        {
            return StringTable.StringCache[2343];
        }

        public static string gZ()
        {
            return StringTable.StringCache[2344];
        }

        public static string gz()
        {
            return StringTable.StringCache[2345];
        }

        public static string HA()
        {
            return StringTable.StringCache[2346];
        }

        public static string Ha()
        {
            return StringTable.StringCache[2347];
        }

        public static string HB()
        {
            return StringTable.StringCache[2348];
        }

        public static string Hb()
        {
            return StringTable.StringCache[2349];
        }

        public static string HC()
        {
            return StringTable.StringCache[2350];
        }

        public static string Hc()
        {
            return StringTable.StringCache[2351];
        }

        /// <summary>
        /// Reads slot 2352 directly, with no decoding and no cache write.
        /// </summary>
        public static string ic()
        {
            return StringTable.StringCache[2352];
        }

        public static string iW()
        {
            return StringTable.StringCache[2353];
        }

        public static string iw()
        {
            return StringTable.StringCache[2354];
        }

        public static string iX()
        {
            return StringTable.StringCache[2355];
        }

        public static string ix()
        {
            return StringTable.StringCache[2356];
        }

        /// <summary>
        /// Returns slot 2357 as stored; a shorter array throws IndexOutOfRangeException here.
        /// </summary>
        public static string kD()
        {
            return StringTable.StringCache[2357];
        }

        public static string kd()
        {
            return StringTable.StringCache[2358];
        }

        public static string kE()
        {
            return StringTable.StringCache[2359];
        }

        public static string kI()
        {
            return StringTable.StringCache[2360];
        }

        public static string ke()
        {
            return StringTable.StringCache[2361];
        }

        public static string ki()
        {
            return StringTable.StringCache[2362];
        }

        public static string kF()
        {
            return StringTable.StringCache[2363];
        }

        public static string kf()
        {
            return StringTable.StringCache[2364];
        }

        public static string kG()
        {
            return StringTable.StringCache[2365];
        }

        public static string kg()
        {
            return StringTable.StringCache[2366];
        }

        public static string kH()
        {
            return StringTable.StringCache[2367];
        }

        public static string kJ()
        {
            return StringTable.StringCache[2368];
        }

        public static string kh()
        {
            return StringTable.StringCache[2369];
        }

        public static string kj()
        {
            return StringTable.StringCache[2370];
        }

        public static string ji()
        {
            return StringTable.StringCache[2371];
        }

        public static string iZ()
        {
            return StringTable.StringCache[2372];
        }

        public static string kK()
        {
            return StringTable.StringCache[2373];
        }

        public static string kk()
        {
            return StringTable.StringCache[2374];
        }

        public static string ko()
        {
            return StringTable.StringCache[2375];
        }

        public static string kL()
        {
            return StringTable.StringCache[2376];
        }

        public static string kl()
        {
            return StringTable.StringCache[2377];
        }

        public static string kM()
        {
            return StringTable.StringCache[2378];
        }

        public static string km()
        {
            return StringTable.StringCache[2379];
        }

        /// <summary>
        /// Reads slot 2380 directly; nothing fills it on demand, so it must be set in advance.
        /// </summary>
        public static string kP()
        {
            return StringTable.StringCache[2380];
        }

        public static string kN()
        {
            return StringTable.StringCache[2381];
        }

        public static string kn()
        {
            return StringTable.StringCache[2382];
        }

        public static string kp()
        {
            return StringTable.StringCache[2383];
        }

        public static string kO()
        {
            return StringTable.StringCache[2384];
        }

        public static string kQ()
        {
            return StringTable.StringCache[2385];
        }

        public static string kq()
        {
            return StringTable.StringCache[2386];
        }

        public static string kR()
        {
            return StringTable.StringCache[2387];
        }

        public static string kr()
        {
            return StringTable.StringCache[2388];
        }

        public static string kS()
        {
            return StringTable.StringCache[2389];
        }

        public static string ks()
        {
            return StringTable.StringCache[2390];
        }

        public static string kT()
        {
            return StringTable.StringCache[2391];
        }

        public static string ku()
        {
            return StringTable.StringCache[2392];
        }

        public static string kt()
        {
            return StringTable.StringCache[2393];
        }

        public static string kV()
        {
            return StringTable.StringCache[2394];
        }

        public static string kU()
        {
            return StringTable.StringCache[2395];
        }

        public static string kv()
        {
            return StringTable.StringCache[2396];
        }

        public static string kW()
        {
            return StringTable.StringCache[2397];
        }

        public static string kw()
        {
            return StringTable.StringCache[2398];
        }

        public static string kX()
        {
            return StringTable.StringCache[2399];
        }

        public static string kx()
        {
            return StringTable.StringCache[2400];
        }

        /// <summary>
        /// Returns slot 2401 as stored; a null element flows straight to the caller.
        /// </summary>
        public static string LB()
        {
            return StringTable.StringCache[2401];
        }

        public static string kY()
        {
            return StringTable.StringCache[2402];
        }

        public static string ky()
        {
            return StringTable.StringCache[2403];
        }

        public static string kZ()
        {
            return StringTable.StringCache[2404];
        }

        public static string Lb()
        {
            return StringTable.StringCache[2405];
        }

        public static string kz()
        {
            return StringTable.StringCache[2406];
        }

        public static string LC()
        {
            return StringTable.StringCache[2407];
        }

        public static string LA()
        {
            return StringTable.StringCache[2408];
        }

        public static string La()
        {
            return StringTable.StringCache[2409];
        }

        public static string Lc()
        {
            return StringTable.StringCache[2410];
        }

        /// <summary>
        /// Reads slot 2411 directly; the array bound must exceed 2411.
        /// </summary>
        public static string iD()
        {
            return StringTable.StringCache[2411];
        }

        public static string LD()
        {
            return StringTable.StringCache[2412];
        }

        public static string Ld()
        {
            return StringTable.StringCache[2413];
        }

        public static string LE()
        {
            return StringTable.StringCache[2414];
        }

        public static string Le()
        {
            return StringTable.StringCache[2415];
        }

        public static string Li()
        {
            return StringTable.StringCache[2416];
        }

        public static string LF()
        {
            return StringTable.StringCache[2417];
        }

        public static string LJ()
        {
            return StringTable.StringCache[2418];
        }

        public static string Lf()
        {
            return StringTable.StringCache[2419];
        }

        public static string Lj()
        {
            return StringTable.StringCache[2420];
        }

        public static string LG()
        {
            return StringTable.StringCache[2421];
        }

        public static string LK()
        {
            return StringTable.StringCache[2422];
        }

        public static string Lg()
        {
            return StringTable.StringCache[2423];
        }

        public static string Lk()
        {
            return StringTable.StringCache[2424];
        }

        public static string LH()
        {
            return StringTable.StringCache[2425];
        }

        public static string Lh()
        {
            return StringTable.StringCache[2426];
        }

        public static string LI()
        {
            return StringTable.StringCache[2427];
        }

        /// <summary>
        /// Returns slot 2428 as stored, with no fallback if it is null.
        /// </summary>
        public static string LL()
        {
            return StringTable.StringCache[2428];
        }

        public static string Ll()
        {
            return StringTable.StringCache[2429];
        }

        public static string LM()
        {
            return StringTable.StringCache[2430];
        }

        public static string Lm()
        {
            return StringTable.StringCache[2431];
        }

        public static string LN()
        {
            return StringTable.StringCache[2432];
        }

        public static string Ln()
        {
            return StringTable.StringCache[2433];
        }

        public static string LO()
        {
            return StringTable.StringCache[2434];
        }

        public static string LQ()
        {
            return StringTable.StringCache[2435];
        }

        public static string Lp()
        {
            return StringTable.StringCache[2436];
        }

        public static string LR()
        {
            return StringTable.StringCache[2437];
        }

        public static string LP()
        {
            return StringTable.StringCache[2438];
        }

        public static string Lq()
        {
            return StringTable.StringCache[2439];
        }

        public static string Lo()
        {
            return StringTable.StringCache[2440];
        }

        public static string Lr()
        {
            return StringTable.StringCache[2441];
        }

        /// <summary>
        /// Reads slot 2442, the highest index any accessor uses, so StringCache needs at least 2443
        /// elements for every accessor to succeed.
        /// </summary>
        public static string LS()
        {
            return StringTable.StringCache[2442];
        }
    }
}
