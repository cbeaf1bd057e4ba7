using System.Text;

namespace Schema
{
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// The class holds only static members and is never instantiated here, so this layout attribute
    /// has no instance fields to arrange. Every accessor below follows one pattern. It reads slot N
    /// of StringCache, and on null it decodes a fixed byte slice of EncodedBytes, stores the result
    /// in slot N and returns it. Both arrays must be assigned before the first accessor runs;
    /// otherwise the cache read throws NullReferenceException.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringTable
    {
        /// <summary>
        /// A single UTF-8 buffer that every accessor slices by offset and length. The slices are
        /// laid end to end with no gaps: each offset equals the previous offset plus the previous
        /// length (0+4=4, 4+57=61, 61+3=64). The last slice starts at 8998 with length 1, so the
        /// buffer must hold at least 8999 bytes. Any edit to its contents must keep every (offset,
        /// length) pair below in step, because a shifted byte changes every text after it.
        /// </summary>
        internal static byte[] EncodedBytes;

        /// <summary>
        /// One slot per accessor, indexed 0 to 353, so the array needs at least 354 elements. A
        /// read from index 353 on a shorter array throws IndexOutOfRangeException. A null slot
        /// means the text has not been decoded yet. Once a slot is non-null it is returned as is
        /// and never decoded again, so a value written here by other code replaces the decoded text
        /// for every later caller.
        /// </summary>
        internal static string[] StringCache;

        /// <summary>
        /// Decodes one slice and remembers it under index. The caller passes the same number as its
        /// own cache slot, and offset/length must lie inside EncodedBytes. If offset+length runs
        /// past the buffer end, Encoding.UTF8.GetString throws ArgumentOutOfRangeException and
        /// nothing is cached, so the next call fails the same way.
        /// </summary>
        private static string DecodeAndCache(int index, int offset, int length)
        {
            // Encoding.UTF8 replaces malformed byte sequences with U+FFFD instead of throwing. A
            // slice that cuts a multi-byte character in half therefore yields a replacement
            // character silently rather than an error. Length counts bytes, not chars: a slice of
            // 4 bytes may produce fewer than 4 chars when it holds non-ASCII characters.
            string value = Encoding.UTF8.GetString(StringTable.EncodedBytes, offset, length);
            // The check and this store are not locked. Two threads that miss the cache at the same
            // moment both decode the slice and both write here; the strings are equal in content,
            // the later write wins, and callers may hold different string instances with the same
            // text.
            StringTable.StringCache[index] = value;
            // The freshly decoded instance is returned, so the first caller and later callers see
            // equal text even if another thread stored its own copy in between.
            return value;
        }

        public static string CachedString0()
        {
            // Slot 0 covers bytes 0..3. The null-coalescing read means decoding happens only on
            // the first call, or again if the slot is reset to null.
            return StringTable.StringCache[0] ?? StringTable.DecodeAndCache(0, 0, 4);
        }

        public static string CachedString1()
        {
            // Bytes 4..60 (57 bytes). The offset 4 follows directly from slot 0's 0+4.
            return StringTable.StringCache[1] ?? StringTable.DecodeAndCache(1, 4, 57);
        }

        public static string CachedString2()
        {
            // Starts at 61 = 4+57, continuing the contiguous layout.
            return StringTable.StringCache[2] ?? StringTable.DecodeAndCache(2, 61, 3);
        }

        public static string CachedString3()
        {
            // Starts at 64 = 61+3 and ends before 112, where slot 4 begins.
            return StringTable.StringCache[3] ?? StringTable.DecodeAndCache(3, 64, 48);
        }

        public static string CachedString4()
        {
            return StringTable.StringCache[4] ?? StringTable.DecodeAndCache(4, 112, 4);
        }

        public static string CachedString5()
        {
            return StringTable.StringCache[5] ?? StringTable.DecodeAndCache(5, 116, 73);
        }

        public static string CachedString6()
        {
            return StringTable.StringCache[6] ?? StringTable.DecodeAndCache(6, 189, 4);
        }

        public static string CachedString7()
        {
            return StringTable.StringCache[7] ?? StringTable.DecodeAndCache(7, 193, 69);
        }

        public static string CachedString8()
        {
            return StringTable.StringCache[8] ?? StringTable.DecodeAndCache(8, 262, 3);
        }

        public static string CachedString9()
        {
            return StringTable.StringCache[9] ?? StringTable.DecodeAndCache(9, 265, 49);
        }

        public static string CachedString10()
        {
            return StringTable.StringCache[10] ?? StringTable.DecodeAndCache(10, 314, 4);
        }

        public static string CachedString11()
        {
            return StringTable.StringCache[11] ?? StringTable.DecodeAndCache(11, 318, 65);
        }

        public static string CachedString12()
        {
            return StringTable.StringCache[12] ?? StringTable.DecodeAndCache(12, 383, 4);
        }

        public static string CachedString13()
        {
            return StringTable.StringCache[13] ?? StringTable.DecodeAndCache(13, 387, 30);
        }

        public static string CachedString14()
        {
            return StringTable.StringCache[14] ?? StringTable.DecodeAndCache(14, 417, 4);
        }

        public static string CachedString15()
        {
            return StringTable.StringCache[15] ?? StringTable.DecodeAndCache(15, 421, 32);
        }

        public static string CachedString16()
        {
            return StringTable.StringCache[16] ?? StringTable.DecodeAndCache(16, 453, 4);
        }

        public static string CachedString17()
        {
            return StringTable.StringCache[17] ?? StringTable.DecodeAndCache(17, 457, 32);
        }

        public static string CachedString18()
        {
            return StringTable.StringCache[18] ?? StringTable.DecodeAndCache(18, 489, 4);
        }

        public static string CachedString19()
        {
            return StringTable.StringCache[19] ?? StringTable.DecodeAndCache(19, 493, 32);
        }

        public static string CachedString20()
        {
            return StringTable.StringCache[20] ?? StringTable.DecodeAndCache(20, 525, 4);
        }

        public static string CachedString21()
        {
            return StringTable.StringCache[21] ?? StringTable.DecodeAndCache(21, 529, 41);
        }

        public static string CachedString22()
        {
            return StringTable.StringCache[22] ?? StringTable.DecodeAndCache(22, 570, 4);
        }

        public static string CachedString23()
        {
            return StringTable.StringCache[23] ?? StringTable.DecodeAndCache(23, 574, 32);
        }

        public static string CachedString24()
        {
            return StringTable.StringCache[24] ?? StringTable.DecodeAndCache(24, 606, 4);
        }

        public static string CachedString25()
        {
            return StringTable.StringCache[25] ?? StringTable.DecodeAndCache(25, 610, 32);
        }

        public static string CachedString26()
        {
            return StringTable.StringCache[26] ?? StringTable.DecodeAndCache(26, 642, 6);
        }

        public static string CachedString27()
        {
            return StringTable.StringCache[27] ?? StringTable.DecodeAndCache(27, 648, 28);
        }

        public static string CachedString28()
        {
            return StringTable.StringCache[28] ?? StringTable.DecodeAndCache(28, 676, 5);
        }

        public static string CachedString29()
        {
            return StringTable.StringCache[29] ?? StringTable.DecodeAndCache(29, 681, 19);
        }

        public static string CachedString30()
        {
            return StringTable.StringCache[30] ?? StringTable.DecodeAndCache(30, 700, 3);
        }

        public static string CachedString31()
        {
            return StringTable.StringCache[31] ?? StringTable.DecodeAndCache(31, 703, 7);
        }

        public static string CachedString32()
        {
            return StringTable.StringCache[32] ?? StringTable.DecodeAndCache(32, 710, 4);
        }

        public static string CachedString33()
        {
            return StringTable.StringCache[33] ?? StringTable.DecodeAndCache(33, 714, 9);
        }

        public static string CachedString34()
        {
            return StringTable.StringCache[34] ?? StringTable.DecodeAndCache(34, 723, 3);
        }

        public static string CachedString35()
        {
            return StringTable.StringCache[35] ?? StringTable.DecodeAndCache(35, 726, 29);
        }

        public static string CachedString36()
        {
            // A 2-byte slice starting at 755 = 726+29. With multi-byte UTF-8 this can be a single
            // character.
            return StringTable.StringCache[36] ?? StringTable.DecodeAndCache(36, 755, 2);
        }

        public static string CachedString37()
        {
            return StringTable.StringCache[37] ?? StringTable.DecodeAndCache(37, 757, 3);
        }

        public static string CachedString38()
        {
            return StringTable.StringCache[38] ?? StringTable.DecodeAndCache(38, 760, 3);
        }

        public static string CachedString39()
        {
            return StringTable.StringCache[39] ?? StringTable.DecodeAndCache(39, 763, 3);
        }

        public static string CachedString40()
        {
            return StringTable.StringCache[40] ?? StringTable.DecodeAndCache(40, 766, 3);
        }

        public static string CachedString41()
        {
            return StringTable.StringCache[41] ?? StringTable.DecodeAndCache(41, 769, 3);
        }

        public static string CachedString42()
        {
            return StringTable.StringCache[42] ?? StringTable.DecodeAndCache(42, 772, 5);
        }

        public static string CachedString43()
        {
            return StringTable.StringCache[43] ?? StringTable.DecodeAndCache(43, 777, 3);
        }

        public static string CachedString44()
        {
            return StringTable.StringCache[44] ?? StringTable.DecodeAndCache(44, 780, 3);
        }

        public static string CachedString45()
        {
            return StringTable.StringCache[45] ?? StringTable.DecodeAndCache(45, 783, 3);
        }

        public static string CachedString46()
        {
            return StringTable.StringCache[46] ?? StringTable.DecodeAndCache(46, 786, 3);
        }

        public static string CachedString47()
        {
            // A 2-byte slice at 789 = 786+3. The next slice starts at 791.
            return StringTable.StringCache[47] ?? StringTable.DecodeAndCache(47, 789, 2);
        }

        public static string CachedString48()
        {
            return StringTable.StringCache[48] ?? StringTable.DecodeAndCache(48, 791, 3);
        }

        public static string CachedString49()
        {
            // The largest slice, 724 bytes from 794 up to 1517. The next offset 1518 = 794+724
            // depends on this length exactly.
            return StringTable.StringCache[49] ?? StringTable.DecodeAndCache(49, 794, 724);
        }

        public static string CachedString50()
        {
            // Zero length at offset 1518. GetString returns an empty string, which is non-null, so
            // after the first call the cache serves it and decoding is not repeated. The zero
            // length is also why slot 51 can start at the same offset 1518.
            return StringTable.StringCache[50] ?? StringTable.DecodeAndCache(50, 1518, 0);
        }

        public static string CachedString51()
        {
            // Shares offset 1518 with slot 50. The sharing is possible only because slot 50's
            // length is 0; a non-zero length there would make the two slices overlap.
            return StringTable.StringCache[51] ?? StringTable.DecodeAndCache(51, 1518, 4);
        }

        public static string CachedString52()
        {
            // 1522 = 1518+4. From here the slots increase in offset with no reuse.
            return StringTable.StringCache[52] ?? StringTable.DecodeAndCache(52, 1522, 10);
        }

        public static string CachedString53()
        {
            return StringTable.StringCache[53] ?? StringTable.DecodeAndCache(53, 1532, 10);
        }

        public static string CachedString54()
        {
            return StringTable.StringCache[54] ?? StringTable.DecodeAndCache(54, 1542, 8);
        }

        public static string CachedString55()
        {
            return StringTable.StringCache[55] ?? StringTable.DecodeAndCache(55, 1550, 31);
        }

        public static string CachedString56()
        {
            return StringTable.StringCache[56] ?? StringTable.DecodeAndCache(56, 1581, 13);
        }

        public static string CachedString57()
        {
            return StringTable.StringCache[57] ?? StringTable.DecodeAndCache(57, 1594, 11);
        }

        public static string CachedString58()
        {
            return StringTable.StringCache[58] ?? StringTable.DecodeAndCache(58, 1605, 28);
        }

        public static string CachedString59()
        {
            return StringTable.StringCache[59] ?? StringTable.DecodeAndCache(59, 1633, 24);
        }

        public static string CachedString60()
        {
            return StringTable.StringCache[60] ?? StringTable.DecodeAndCache(60, 1657, 25);
        }

        public static string CachedString61()
        {
            return StringTable.StringCache[61] ?? StringTable.DecodeAndCache(61, 1682, 22);
        }

        public static string CachedString62()
        {
            return StringTable.StringCache[62] ?? StringTable.DecodeAndCache(62, 1704, 14);
        }

        public static string CachedString63()
        {
            return StringTable.StringCache[63] ?? StringTable.DecodeAndCache(63, 1718, 24);
        }

        public static string CachedString64()
        {
            return StringTable.StringCache[64] ?? StringTable.DecodeAndCache(64, 1742, 13);
        }

        public static string CachedString65()
        {
            return StringTable.StringCache[65] ?? StringTable.DecodeAndCache(65, 1755, 30);
        }

        public static string CachedString66()
        {
            return StringTable.StringCache[66] ?? StringTable.DecodeAndCache(66, 1785, 28);
        }

        public static string CachedString67()
        {
            return StringTable.StringCache[67] ?? StringTable.DecodeAndCache(67, 1813, 19);
        }

        public static string CachedString68()
        {
            return StringTable.StringCache[68] ?? StringTable.DecodeAndCache(68, 1832, 21);
        }

        public static string CachedString69()
        {
            return StringTable.StringCache[69] ?? StringTable.DecodeAndCache(69, 1853, 18);
        }

        public static string CachedString70()
        {
            return StringTable.StringCache[70] ?? StringTable.DecodeAndCache(70, 1871, 18);
        }

        public static string CachedString71()
        {
            return StringTable.StringCache[71] ?? StringTable.DecodeAndCache(71, 1889, 22);
        }

        public static string CachedString72()
        {
            return StringTable.StringCache[72] ?? StringTable.DecodeAndCache(72, 1911, 38);
        }

        public static string CachedString73()
        {
            return StringTable.StringCache[73] ?? StringTable.DecodeAndCache(73, 1949, 34);
        }

        public static string CachedString74()
        {
            return StringTable.StringCache[74] ?? StringTable.DecodeAndCache(74, 1983, 35);
        }

        public static string CachedString75()
        {
            return StringTable.StringCache[75] ?? StringTable.DecodeAndCache(75, 2018, 33);
        }

        public static string CachedString76()
        {
            return StringTable.StringCache[76] ?? StringTable.DecodeAndCache(76, 2051, 46);
        }

        public static string CachedString77()
        {
            return StringTable.StringCache[77] ?? StringTable.DecodeAndCache(77, 2097, 50);
        }

        public static string CachedString78()
        {
            return StringTable.StringCache[78] ?? StringTable.DecodeAndCache(78, 2147, 23);
        }

        public static string CachedString79()
        {
            return StringTable.StringCache[79] ?? StringTable.DecodeAndCache(79, 2170, 23);
        }

        public static string CachedString80()
        {
            return StringTable.StringCache[80] ?? StringTable.DecodeAndCache(80, 2193, 17);
        }

        public static string CachedString81()
        {
            return StringTable.StringCache[81] ?? StringTable.DecodeAndCache(81, 2210, 26);
        }

        public static string CachedString82()
        {
            return StringTable.StringCache[82] ?? StringTable.DecodeAndCache(82, 2236, 19);
        }

        public static string CachedString83()
        {
            return StringTable.StringCache[83] ?? StringTable.DecodeAndCache(83, 2255, 40);
        }

        public static string CachedString84()
        {
            return StringTable.StringCache[84] ?? StringTable.DecodeAndCache(84, 2295, 38);
        }

        public static string CachedString85()
        {
            return StringTable.StringCache[85] ?? StringTable.DecodeAndCache(85, 2333, 24);
        }

        public static string CachedString86()
        {
            return StringTable.StringCache[86] ?? StringTable.DecodeAndCache(86, 2357, 15);
        }

        public static string CachedString87()
        {
            return StringTable.StringCache[87] ?? StringTable.DecodeAndCache(87, 2372, 26);
        }

        public static string CachedString88()
        {
            return StringTable.StringCache[88] ?? StringTable.DecodeAndCache(88, 2398, 33);
        }

        public static string CachedString89()
        {
            return StringTable.StringCache[89] ?? StringTable.DecodeAndCache(89, 2431, 24);
        }

        public static string CachedString90()
        {
            return StringTable.StringCache[90] ?? StringTable.DecodeAndCache(90, 2455, 43);
        }

        public static string CachedString91()
        {
            return StringTable.StringCache[91] ?? StringTable.DecodeAndCache(91, 2498, 23);
        }

        public static string CachedString92()
        {
            return StringTable.StringCache[92] ?? StringTable.DecodeAndCache(92, 2521, 18);
        }

        public static string CachedString93()
        {
            return StringTable.StringCache[93] ?? StringTable.DecodeAndCache(93, 2539, 24);
        }

        public static string CachedString94()
        {
            return StringTable.StringCache[94] ?? StringTable.DecodeAndCache(94, 2563, 27);
        }

        public static string CachedString95()
        {
            return StringTable.StringCache[95] ?? StringTable.DecodeAndCache(95, 2590, 34);
        }

        public static string CachedString96()
        {
            return StringTable.StringCache[96] ?? StringTable.DecodeAndCache(96, 2624, 21);
        }

        public static string CachedString97()
        {
            return StringTable.StringCache[97] ?? StringTable.DecodeAndCache(97, 2645, 28);
        }

        public static string CachedString98()
        {
            return StringTable.StringCache[98] ?? StringTable.DecodeAndCache(98, 2673, 22);
        }

        public static string CachedString99()
        {
            return StringTable.StringCache[99] ?? StringTable.DecodeAndCache(99, 2695, 26);
        }

        public static string CachedString100()
        {
            return StringTable.StringCache[100] ?? StringTable.DecodeAndCache(100, 2721, 33);
        }

        public static string CachedString101()
        {
            return StringTable.StringCache[101] ?? StringTable.DecodeAndCache(101, 2754, 19);
        }

        public static string CachedString102()
        {
            return StringTable.StringCache[102] ?? StringTable.DecodeAndCache(102, 2773, 32);
        }

        public static string CachedString103()
        {
            return StringTable.StringCache[103] ?? StringTable.DecodeAndCache(103, 2805, 14);
        }

        public static string CachedString104()
        {
            return StringTable.StringCache[104] ?? StringTable.DecodeAndCache(104, 2819, 16);
        }

        public static string CachedString105()
        {
            return StringTable.StringCache[105] ?? StringTable.DecodeAndCache(105, 2835, 31);
        }

        public static string CachedString106()
        {
            return StringTable.StringCache[106] ?? StringTable.DecodeAndCache(106, 2866, 10);
        }

        public static string CachedString107()
        {
            return StringTable.StringCache[107] ?? StringTable.DecodeAndCache(107, 2876, 17);
        }

        public static string CachedString108()
        {
            return StringTable.StringCache[108] ?? StringTable.DecodeAndCache(108, 2893, 14);
        }

        public static string CachedString109()
        {
            return StringTable.StringCache[109] ?? StringTable.DecodeAndCache(109, 2907, 12);
        }

        public static string CachedString110()
        {
            return StringTable.StringCache[110] ?? StringTable.DecodeAndCache(110, 2919, 30);
        }

        public static string CachedString111()
        {
            return StringTable.StringCache[111] ?? StringTable.DecodeAndCache(111, 2949, 26);
        }

        public static string CachedString112()
        {
            return StringTable.StringCache[112] ?? StringTable.DecodeAndCache(112, 2975, 23);
        }

        public static string CachedString113()
        {
            return StringTable.StringCache[113] ?? StringTable.DecodeAndCache(113, 2998, 21);
        }

        public static string CachedString114()
        {
            return StringTable.StringCache[114] ?? StringTable.DecodeAndCache(114, 3019, 19);
        }

        public static string CachedString115()
        {
            return StringTable.StringCache[115] ?? StringTable.DecodeAndCache(115, 3038, 41);
        }

        public static string CachedString116()
        {
            return StringTable.StringCache[116] ?? StringTable.DecodeAndCache(116, 3079, 30);
        }

        public static string CachedString117()
        {
            return StringTable.StringCache[117] ?? StringTable.DecodeAndCache(117, 3109, 31);
        }

        public static string CachedString118()
        {
            return StringTable.StringCache[118] ?? StringTable.DecodeAndCache(118, 3140, 26);
        }

        public static string CachedString119()
        {
            return StringTable.StringCache[119] ?? StringTable.DecodeAndCache(119, 3166, 16);
        }

        public static string CachedString120()
        {
            return StringTable.StringCache[120] ?? StringTable.DecodeAndCache(120, 3182, 45);
        }

        public static string CachedString121()
        {
            return StringTable.StringCache[121] ?? StringTable.DecodeAndCache(121, 3227, 26);
        }

        public static string CachedString122()
        {
            return StringTable.StringCache[122] ?? StringTable.DecodeAndCache(122, 3253, 15);
        }

        public static string CachedString123()
        {
            return StringTable.StringCache[123] ?? StringTable.DecodeAndCache(123, 3268, 36);
        }

        public static string CachedString124()
        {
            return StringTable.StringCache[124] ?? StringTable.DecodeAndCache(124, 3304, 15);
        }

        public static string CachedString125()
        {
            return StringTable.StringCache[125] ?? StringTable.DecodeAndCache(125, 3319, 17);
        }

        public static string CachedString126()
        {
            return StringTable.StringCache[126] ?? StringTable.DecodeAndCache(126, 3336, 34);
        }

        public static string CachedString127()
        {
            return StringTable.StringCache[127] ?? StringTable.DecodeAndCache(127, 3370, 12);
        }

        public static string CachedString128()
        {
            return StringTable.StringCache[128] ?? StringTable.DecodeAndCache(128, 3382, 17);
        }

        public static string CachedString129()
        {
            return StringTable.StringCache[129] ?? StringTable.DecodeAndCache(129, 3399, 11);
        }

        public static string CachedString130()
        {
            return StringTable.StringCache[130] ?? StringTable.DecodeAndCache(130, 3410, 13);
        }

        public static string CachedString131()
        {
            return StringTable.StringCache[131] ?? StringTable.DecodeAndCache(131, 3423, 16);
        }

        public static string CachedString132()
        {
            return StringTable.StringCache[132] ?? StringTable.DecodeAndCache(132, 3439, 11);
        }

        public static string CachedString133()
        {
            return StringTable.StringCache[133] ?? StringTable.DecodeAndCache(133, 3450, 43);
        }

        public static string CachedString134()
        {
            return StringTable.StringCache[134] ?? StringTable.DecodeAndCache(134, 3493, 34);
        }

        public static string CachedString135()
        {
            return StringTable.StringCache[135] ?? StringTable.DecodeAndCache(135, 3527, 26);
        }

        public static string CachedString136()
        {
            return StringTable.StringCache[136] ?? StringTable.DecodeAndCache(136, 3553, 33);
        }

        public static string CachedString137()
        {
            return StringTable.StringCache[137] ?? StringTable.DecodeAndCache(137, 3586, 30);
        }

        public static string CachedString138()
        {
            return StringTable.StringCache[138] ?? StringTable.DecodeAndCache(138, 3616, 22);
        }

        public static string CachedString139()
        {
            return StringTable.StringCache[139] ?? StringTable.DecodeAndCache(139, 3638, 27);
        }

        public static string CachedString140()
        {
            return StringTable.StringCache[140] ?? StringTable.DecodeAndCache(140, 3665, 21);
        }

        public static string CachedString141()
        {
            return StringTable.StringCache[141] ?? StringTable.DecodeAndCache(141, 3686, 32);
        }

        public static string CachedString142()
        {
            return StringTable.StringCache[142] ?? StringTable.DecodeAndCache(142, 3718, 29);
        }

        public static string CachedString143()
        {
            return StringTable.StringCache[143] ?? StringTable.DecodeAndCache(143, 3747, 25);
        }

        public static string CachedString144()
        {
            return StringTable.StringCache[144] ?? StringTable.DecodeAndCache(144, 3772, 30);
        }

        public static string CachedString145()
        {
            return StringTable.StringCache[145] ?? StringTable.DecodeAndCache(145, 3802, 16);
        }

        public static string CachedString146()
        {
            return StringTable.StringCache[146] ?? StringTable.DecodeAndCache(146, 3818, 23);
        }

        public static string CachedString147()
        {
            return StringTable.StringCache[147] ?? StringTable.DecodeAndCache(147, 3841, 37);
        }

        public static string CachedString148()
        {
            return StringTable.StringCache[148] ?? StringTable.DecodeAndCache(148, 3878, 35);
        }

        public static string CachedString149()
        {
            return StringTable.StringCache[149] ?? StringTable.DecodeAndCache(149, 3913, 20);
        }

        public static string CachedString150()
        {
            return StringTable.StringCache[150] ?? StringTable.DecodeAndCache(150, 3933, 24);
        }

        public static string CachedString151()
        {
            return StringTable.StringCache[151] ?? StringTable.DecodeAndCache(151, 3957, 27);
        }

        public static string CachedString152()
        {
            return StringTable.StringCache[152] ?? StringTable.DecodeAndCache(152, 3984, 26);
        }

        public static string CachedString153()
        {
            return StringTable.StringCache[153] ?? StringTable.DecodeAndCache(153, 4010, 20);
        }

        public static string CachedString154()
        {
            return StringTable.StringCache[154] ?? StringTable.DecodeAndCache(154, 4030, 19);
        }

        public static string CachedString155()
        {
            return StringTable.StringCache[155] ?? StringTable.DecodeAndCache(155, 4049, 19);
        }

        public static string CachedString156()
        {
            return StringTable.StringCache[156] ?? StringTable.DecodeAndCache(156, 4068, 18);
        }

        public static string CachedString157()
        {
            return StringTable.StringCache[157] ?? StringTable.DecodeAndCache(157, 4086, 18);
        }

        public static string CachedString158()
        {
            return StringTable.StringCache[158] ?? StringTable.DecodeAndCache(158, 4104, 14);
        }

        public static string CachedString159()
        {
            return StringTable.StringCache[159] ?? StringTable.DecodeAndCache(159, 4118, 39);
        }

        public static string CachedString160()
        {
            return StringTable.StringCache[160] ?? StringTable.DecodeAndCache(160, 4157, 46);
        }

        public static string CachedString161()
        {
            return StringTable.StringCache[161] ?? StringTable.DecodeAndCache(161, 4203, 39);
        }

        public static string CachedString162()
        {
            return StringTable.StringCache[162] ?? StringTable.DecodeAndCache(162, 4242, 18);
        }

        public static string CachedString163()
        {
            return StringTable.StringCache[163] ?? StringTable.DecodeAndCache(163, 4260, 26);
        }

        public static string CachedString164()
        {
            return StringTable.StringCache[164] ?? StringTable.DecodeAndCache(164, 4286, 27);
        }

        public static string CachedString165()
        {
            return StringTable.StringCache[165] ?? StringTable.DecodeAndCache(165, 4313, 42);
        }

        public static string CachedString166()
        {
            return StringTable.StringCache[166] ?? StringTable.DecodeAndCache(166, 4355, 27);
        }

        public static string CachedString167()
        {
            return StringTable.StringCache[167] ?? StringTable.DecodeAndCache(167, 4382, 28);
        }

        public static string CachedString168()
        {
            return StringTable.StringCache[168] ?? StringTable.DecodeAndCache(168, 4410, 26);
        }

        public static string CachedString169()
        {
            return StringTable.StringCache[169] ?? StringTable.DecodeAndCache(169, 4436, 27);
        }

        public static string CachedString170()
        {
            return StringTable.StringCache[170] ?? StringTable.DecodeAndCache(170, 4463, 28);
        }

        public static string CachedString171()
        {
            return StringTable.StringCache[171] ?? StringTable.DecodeAndCache(171, 4491, 29);
        }

        public static string CachedString172()
        {
            return StringTable.StringCache[172] ?? StringTable.DecodeAndCache(172, 4520, 24);
        }

        public static string CachedString173()
        {
            return StringTable.StringCache[173] ?? StringTable.DecodeAndCache(173, 4544, 31);
        }

        public static string CachedString174()
        {
            return StringTable.StringCache[174] ?? StringTable.DecodeAndCache(174, 4575, 23);
        }

        public static string CachedString175()
        {
            return StringTable.StringCache[175] ?? StringTable.DecodeAndCache(175, 4598, 23);
        }

        public static string CachedString176()
        {
            return StringTable.StringCache[176] ?? StringTable.DecodeAndCache(176, 4621, 19);
        }

        public static string CachedString177()
        {
            return StringTable.StringCache[177] ?? StringTable.DecodeAndCache(177, 4640, 23);
        }

        public static string CachedString178()
        {
            return StringTable.StringCache[178] ?? StringTable.DecodeAndCache(178, 4663, 20);
        }

        public static string CachedString179()
        {
            return StringTable.StringCache[179] ?? StringTable.DecodeAndCache(179, 4683, 31);
        }

        public static string CachedString180()
        {
            return StringTable.StringCache[180] ?? StringTable.DecodeAndCache(180, 4714, 26);
        }

        public static string CachedString181()
        {
            return StringTable.StringCache[181] ?? StringTable.DecodeAndCache(181, 4740, 26);
        }

        public static string CachedString182()
        {
            return StringTable.StringCache[182] ?? StringTable.DecodeAndCache(182, 4766, 23);
        }

        public static string CachedString183()
        {
            return StringTable.StringCache[183] ?? StringTable.DecodeAndCache(183, 4789, 25);
        }

        public static string CachedString184()
        {
            return StringTable.StringCache[184] ?? StringTable.DecodeAndCache(184, 4814, 32);
        }

        public static string CachedString185()
        {
            return StringTable.StringCache[185] ?? StringTable.DecodeAndCache(185, 4846, 23);
        }

        public static string CachedString186()
        {
            return StringTable.StringCache[186] ?? StringTable.DecodeAndCache(186, 4869, 23);
        }

        public static string CachedString187()
        {
            return StringTable.StringCache[187] ?? StringTable.DecodeAndCache(187, 4892, 24);
        }

        public static string CachedString188()
        {
            return StringTable.StringCache[188] ?? StringTable.DecodeAndCache(188, 4916, 23);
        }

        public static string CachedString189()
        {
            return StringTable.StringCache[189] ?? StringTable.DecodeAndCache(189, 4939, 24);
        }

        public static string CachedString190()
        {
            return StringTable.StringCache[190] ?? StringTable.DecodeAndCache(190, 4963, 37);
        }

        public static string CachedString191()
        {
            return StringTable.StringCache[191] ?? StringTable.DecodeAndCache(191, 5000, 23);
        }

        public static string CachedString192()
        {
            return StringTable.StringCache[192] ?? StringTable.DecodeAndCache(192, 5023, 20);
        }

        public static string CachedString193()
        {
            return StringTable.StringCache[193] ?? StringTable.DecodeAndCache(193, 5043, 24);
        }

        public static string CachedString194()
        {
            return StringTable.StringCache[194] ?? StringTable.DecodeAndCache(194, 5067, 20);
        }

        public static string CachedString195()
        {
            return StringTable.StringCache[195] ?? StringTable.DecodeAndCache(195, 5087, 12);
        }

        public static string CachedString196()
        {
            return StringTable.StringCache[196] ?? StringTable.DecodeAndCache(196, 5099, 12);
        }

        public static string CachedString197()
        {
            return StringTable.StringCache[197] ?? StringTable.DecodeAndCache(197, 5111, 12);
        }

        public static string CachedString198()
        {
            return StringTable.StringCache[198] ?? StringTable.DecodeAndCache(198, 5123, 37);
        }

        public static string CachedString199()
        {
            return StringTable.StringCache[199] ?? StringTable.DecodeAndCache(199, 5160, 23);
        }

        public static string CachedString200()
        {
            return StringTable.StringCache[200] ?? StringTable.DecodeAndCache(200, 5183, 32);
        }

        public static string CachedString201()
        {
            return StringTable.StringCache[201] ?? StringTable.DecodeAndCache(201, 5215, 31);
        }

        public static string CachedString202()
        {
            return StringTable.StringCache[202] ?? StringTable.DecodeAndCache(202, 5246, 34);
        }

        public static string CachedString203()
        {
            return StringTable.StringCache[203] ?? StringTable.DecodeAndCache(203, 5280, 31);
        }

        public static string CachedString204()
        {
            return StringTable.StringCache[204] ?? StringTable.DecodeAndCache(204, 5311, 29);
        }

        public static string CachedString205()
        {
            return StringTable.StringCache[205] ?? StringTable.DecodeAndCache(205, 5340, 31);
        }

        public static string CachedString206()
        {
            return StringTable.StringCache[206] ?? StringTable.DecodeAndCache(206, 5371, 36);
        }

        public static string CachedString207()
        {
            return StringTable.StringCache[207] ?? StringTable.DecodeAndCache(207, 5407, 28);
        }

        public static string CachedString208()
        {
            return StringTable.StringCache[208] ?? StringTable.DecodeAndCache(208, 5435, 28);
        }

        public static string CachedString209()
        {
            return StringTable.StringCache[209] ?? StringTable.DecodeAndCache(209, 5463, 13);
        }

        public static string CachedString210()
        {
            return StringTable.StringCache[210] ?? StringTable.DecodeAndCache(210, 5476, 37);
        }

        public static string CachedString211()
        {
            return StringTable.StringCache[211] ?? StringTable.DecodeAndCache(211, 5513, 21);
        }

        public static string CachedString212()
        {
            return StringTable.StringCache[212] ?? StringTable.DecodeAndCache(212, 5534, 28);
        }

        public static string CachedString213()
        {
            return StringTable.StringCache[213] ?? StringTable.DecodeAndCache(213, 5562, 44);
        }

        public static string CachedString214()
        {
            return StringTable.StringCache[214] ?? StringTable.DecodeAndCache(214, 5606, 46);
        }

        public static string CachedString215()
        {
            return StringTable.StringCache[215] ?? StringTable.DecodeAndCache(215, 5652, 43);
        }

        public static string CachedString216()
        {
            return StringTable.StringCache[216] ?? StringTable.DecodeAndCache(216, 5695, 20);
        }

        public static string CachedString217()
        {
            return StringTable.StringCache[217] ?? StringTable.DecodeAndCache(217, 5715, 20);
        }

        public static string CachedString218()
        {
            return StringTable.StringCache[218] ?? StringTable.DecodeAndCache(218, 5735, 37);
        }

        public static string CachedString219()
        {
            return StringTable.StringCache[219] ?? StringTable.DecodeAndCache(219, 5772, 34);
        }

        public static string CachedString220()
        {
            return StringTable.StringCache[220] ?? StringTable.DecodeAndCache(220, 5806, 21);
        }

        public static string CachedString221()
        {
            return StringTable.StringCache[221] ?? StringTable.DecodeAndCache(221, 5827, 35);
        }

        public static string CachedString222()
        {
            return StringTable.StringCache[222] ?? StringTable.DecodeAndCache(222, 5862, 21);
        }

        public static string CachedString223()
        {
            return StringTable.StringCache[223] ?? StringTable.DecodeAndCache(223, 5883, 18);
        }

        public static string CachedString224()
        {
            return StringTable.StringCache[224] ?? StringTable.DecodeAndCache(224, 5901, 25);
        }

        public static string CachedString225()
        {
            return StringTable.StringCache[225] ?? StringTable.DecodeAndCache(225, 5926, 27);
        }

        public static string CachedString226()
        {
            return StringTable.StringCache[226] ?? StringTable.DecodeAndCache(226, 5953, 20);
        }

        public static string CachedString227()
        {
            return StringTable.StringCache[227] ?? StringTable.DecodeAndCache(227, 5973, 19);
        }

        public static string CachedString228()
        {
            return StringTable.StringCache[228] ?? StringTable.DecodeAndCache(228, 5992, 13);
        }

        public static string CachedString229()
        {
            return StringTable.StringCache[229] ?? StringTable.DecodeAndCache(229, 6005, 19);
        }

        public static string CachedString230()
        {
            return StringTable.StringCache[230] ?? StringTable.DecodeAndCache(230, 6024, 25);
        }

        public static string CachedString231()
        {
            return StringTable.StringCache[231] ?? StringTable.DecodeAndCache(231, 6049, 20);
        }

        public static string CachedString232()
        {
            return StringTable.StringCache[232] ?? StringTable.DecodeAndCache(232, 6069, 20);
        }

        public static string CachedString233()
        {
            return StringTable.StringCache[233] ?? StringTable.DecodeAndCache(233, 6089, 16);
        }

        public static string CachedString234()
        {
            return StringTable.StringCache[234] ?? StringTable.DecodeAndCache(234, 6105, 20);
        }

        public static string CachedString235()
        {
            return StringTable.StringCache[235] ?? StringTable.DecodeAndCache(235, 6125, 24);
        }

        public static string CachedString236()
        {
            return StringTable.StringCache[236] ?? StringTable.DecodeAndCache(236, 6149, 19);
        }

        public static string CachedString237()
        {
            return StringTable.StringCache[237] ?? StringTable.DecodeAndCache(237, 6168, 17);
        }

        public static string CachedString238()
        {
            return StringTable.StringCache[238] ?? StringTable.DecodeAndCache(238, 6185, 22);
        }

        public static string CachedString239()
        {
            return StringTable.StringCache[239] ?? StringTable.DecodeAndCache(239, 6207, 19);
        }

        public static string CachedString240()
        {
            return StringTable.StringCache[240] ?? StringTable.DecodeAndCache(240, 6226, 19);
        }

        public static string CachedString241()
        {
            return StringTable.StringCache[241] ?? StringTable.DecodeAndCache(241, 6245, 19);
        }

        public static string CachedString242()
        {
            return StringTable.StringCache[242] ?? StringTable.DecodeAndCache(242, 6264, 27);
        }

        public static string CachedString243()
        {
            return StringTable.StringCache[243] ?? StringTable.DecodeAndCache(243, 6291, 23);
        }

        public static string CachedString244()
        {
            return StringTable.StringCache[244] ?? StringTable.DecodeAndCache(244, 6314, 21);
        }

        public static string CachedString245()
        {
            return StringTable.StringCache[245] ?? StringTable.DecodeAndCache(245, 6335, 21);
        }

        public static string CachedString246()
        {
            return StringTable.StringCache[246] ?? StringTable.DecodeAndCache(246, 6356, 21);
        }

        public static string CachedString247()
        {
            return StringTable.StringCache[247] ?? StringTable.DecodeAndCache(247, 6377, 21);
        }

        public static string CachedString248()
        {
            return StringTable.StringCache[248] ?? StringTable.DecodeAndCache(248, 6398, 20);
        }

        public static string CachedString249()
        {
            return StringTable.StringCache[249] ?? StringTable.DecodeAndCache(249, 6418, 24);
        }

        public static string CachedString250()
        {
            return StringTable.StringCache[250] ?? StringTable.DecodeAndCache(250, 6442, 22);
        }

        public static string CachedString251()
        {
            return StringTable.StringCache[251] ?? StringTable.DecodeAndCache(251, 6464, 24);
        }

        public static string CachedString252()
        {
            return StringTable.StringCache[252] ?? StringTable.DecodeAndCache(252, 6488, 22);
        }

        public static string CachedString253()
        {
            return StringTable.StringCache[253] ?? StringTable.DecodeAndCache(253, 6510, 25);
        }

        public static string CachedString254()
        {
            return StringTable.StringCache[254] ?? StringTable.DecodeAndCache(254, 6535, 27);
        }

        public static string CachedString255()
        {
            return StringTable.StringCache[255] ?? StringTable.DecodeAndCache(255, 6562, 14);
        }

        public static string CachedString256()
        {
            return StringTable.StringCache[256] ?? StringTable.DecodeAndCache(256, 6576, 15);
        }

        public static string CachedString257()
        {
            return StringTable.StringCache[257] ?? StringTable.DecodeAndCache(257, 6591, 19);
        }

        public static string CachedString258()
        {
            return StringTable.StringCache[258] ?? StringTable.DecodeAndCache(258, 6610, 20);
        }

        public static string CachedString259()
        {
            return StringTable.StringCache[259] ?? StringTable.DecodeAndCache(259, 6630, 20);
        }

        public static string CachedString260()
        {
            return StringTable.StringCache[260] ?? StringTable.DecodeAndCache(260, 6650, 19);
        }

        public static string CachedString261()
        {
            return StringTable.StringCache[261] ?? StringTable.DecodeAndCache(261, 6669, 11);
        }

        public static string CachedString262()
        {
            return StringTable.StringCache[262] ?? StringTable.DecodeAndCache(262, 6680, 25);
        }

        public static string CachedString263()
        {
            return StringTable.StringCache[263] ?? StringTable.DecodeAndCache(263, 6705, 15);
        }

        public static string CachedString264()
        {
            return StringTable.StringCache[264] ?? StringTable.DecodeAndCache(264, 6720, 4);
        }

        public static string CachedString265()
        {
            return StringTable.StringCache[265] ?? StringTable.DecodeAndCache(265, 6724, 22);
        }

        public static string CachedString266()
        {
            return StringTable.StringCache[266] ?? StringTable.DecodeAndCache(266, 6746, 23);
        }

        public static string CachedString267()
        {
            return StringTable.StringCache[267] ?? StringTable.DecodeAndCache(267, 6769, 11);
        }

        public static string CachedString268()
        {
            return StringTable.StringCache[268] ?? StringTable.DecodeAndCache(268, 6780, 9);
        }

        public static string CachedString269()
        {
            return StringTable.StringCache[269] ?? StringTable.DecodeAndCache(269, 6789, 9);
        }

        public static string CachedString270()
        {
            return StringTable.StringCache[270] ?? StringTable.DecodeAndCache(270, 6798, 17);
        }

        public static string CachedString271()
        {
            return StringTable.StringCache[271] ?? StringTable.DecodeAndCache(271, 6815, 19);
        }

        public static string CachedString272()
        {
            return StringTable.StringCache[272] ?? StringTable.DecodeAndCache(272, 6834, 19);
        }

        public static string CachedString273()
        {
            return StringTable.StringCache[273] ?? StringTable.DecodeAndCache(273, 6853, 18);
        }

        public static string CachedString274()
        {
            return StringTable.StringCache[274] ?? StringTable.DecodeAndCache(274, 6871, 12);
        }

        public static string CachedString275()
        {
            return StringTable.StringCache[275] ?? StringTable.DecodeAndCache(275, 6883, 16);
        }

        public static string CachedString276()
        {
            return StringTable.StringCache[276] ?? StringTable.DecodeAndCache(276, 6899, 25);
        }

        public static string CachedString277()
        {
            return StringTable.StringCache[277] ?? StringTable.DecodeAndCache(277, 6924, 22);
        }

        public static string CachedString278()
        {
            return StringTable.StringCache[278] ?? StringTable.DecodeAndCache(278, 6946, 10);
        }

        public static string CachedString279()
        {
            return StringTable.StringCache[279] ?? StringTable.DecodeAndCache(279, 6956, 11);
        }

        public static string CachedString280()
        {
            return StringTable.StringCache[280] ?? StringTable.DecodeAndCache(280, 6967, 18);
        }

        public static string CachedString281()
        {
            return StringTable.StringCache[281] ?? StringTable.DecodeAndCache(281, 6985, 25);
        }

        public static string CachedString282()
        {
            return StringTable.StringCache[282] ?? StringTable.DecodeAndCache(282, 7010, 29);
        }

        public static string CachedString283()
        {
            return StringTable.StringCache[283] ?? StringTable.DecodeAndCache(283, 7039, 17);
        }

        public static string CachedString284()
        {
            return StringTable.StringCache[284] ?? StringTable.DecodeAndCache(284, 7056, 20);
        }

        public static string CachedString285()
        {
            return StringTable.StringCache[285] ?? StringTable.DecodeAndCache(285, 7076, 11);
        }

        public static string CachedString286()
        {
            return StringTable.StringCache[286] ?? StringTable.DecodeAndCache(286, 7087, 20);
        }

        public static string CachedString287()
        {
            // A single byte at 7107. Only an ASCII character fits in one UTF-8 byte, so the text
            // is at most one char.
            return StringTable.StringCache[287] ?? StringTable.DecodeAndCache(287, 7107, 1);
        }

        public static string CachedString288()
        {
            // 7108 = 7107+1.
            return StringTable.StringCache[288] ?? StringTable.DecodeAndCache(288, 7108, 24);
        }

        public static string CachedString289()
        {
            return StringTable.StringCache[289] ?? StringTable.DecodeAndCache(289, 7132, 13);
        }

        public static string CachedString290()
        {
            return StringTable.StringCache[290] ?? StringTable.DecodeAndCache(290, 7145, 15);
        }

        public static string CachedString291()
        {
            return StringTable.StringCache[291] ?? StringTable.DecodeAndCache(291, 7160, 17);
        }

        public static string CachedString292()
        {
            return StringTable.StringCache[292] ?? StringTable.DecodeAndCache(292, 7177, 17);
        }

        public static string CachedString293()
        {
            return StringTable.StringCache[293] ?? StringTable.DecodeAndCache(293, 7194, 23);
        }

        public static string CachedString294()
        {
            return StringTable.StringCache[294] ?? StringTable.DecodeAndCache(294, 7217, 29);
        }

        public static string CachedString295()
        {
            return StringTable.StringCache[295] ?? StringTable.DecodeAndCache(295, 7246, 21);
        }

        public static string CachedString296()
        {
            return StringTable.StringCache[296] ?? StringTable.DecodeAndCache(296, 7267, 21);
        }

        public static string CachedString297()
        {
            return StringTable.StringCache[297] ?? StringTable.DecodeAndCache(297, 7288, 6);
        }

        public static string CachedString298()
        {
            return StringTable.StringCache[298] ?? StringTable.DecodeAndCache(298, 7294, 18);
        }

        public static string CachedString299()
        {
            return StringTable.StringCache[299] ?? StringTable.DecodeAndCache(299, 7312, 13);
        }

        public static string CachedString300()
        {
            return StringTable.StringCache[300] ?? StringTable.DecodeAndCache(300, 7325, 17);
        }

        public static string CachedString301()
        {
            return StringTable.StringCache[301] ?? StringTable.DecodeAndCache(301, 7342, 36);
        }

        public static string CachedString302()
        {
            return StringTable.StringCache[302] ?? StringTable.DecodeAndCache(302, 7378, 38);
        }

        public static string CachedString303()
        {
            return StringTable.StringCache[303] ?? StringTable.DecodeAndCache(303, 7416, 26);
        }

        public static string CachedString304()
        {
            // A 2-byte slice at 7442 = 7416+26.
            return StringTable.StringCache[304] ?? StringTable.DecodeAndCache(304, 7442, 2);
        }

        public static string CachedString305()
        {
            return StringTable.StringCache[305] ?? StringTable.DecodeAndCache(305, 7444, 9);
        }

        public static string CachedString306()
        {
            return StringTable.StringCache[306] ?? StringTable.DecodeAndCache(306, 7453, 11);
        }

        public static string CachedString307()
        {
            return StringTable.StringCache[307] ?? StringTable.DecodeAndCache(307, 7464, 9);
        }

        public static string CachedString308()
        {
            return StringTable.StringCache[308] ?? StringTable.DecodeAndCache(308, 7473, 11);
        }

        public static string CachedString309()
        {
            return StringTable.StringCache[309] ?? StringTable.DecodeAndCache(309, 7484, 11);
        }

        public static string CachedString310()
        {
            return StringTable.StringCache[310] ?? StringTable.DecodeAndCache(310, 7495, 14);
        }

        public static string CachedString311()
        {
            return StringTable.StringCache[311] ?? StringTable.DecodeAndCache(311, 7509, 38);
        }

        public static string CachedString312()
        {
            // A long slice of 456 bytes, 7547 up to 8002. Slot 313 relies on it ending exactly at
            // 8003.
            return StringTable.StringCache[312] ?? StringTable.DecodeAndCache(312, 7547, 456);
        }

        public static string CachedString313()
        {
            // 8003 = 7547+456.
            return StringTable.StringCache[313] ?? StringTable.DecodeAndCache(313, 8003, 70);
        }

        public static string CachedString314()
        {
            return StringTable.StringCache[314] ?? StringTable.DecodeAndCache(314, 8073, 86);
        }

        public static string CachedString315()
        {
            return StringTable.StringCache[315] ?? StringTable.DecodeAndCache(315, 8159, 83);
        }

        public static string CachedString316()
        {
            return StringTable.StringCache[316] ?? StringTable.DecodeAndCache(316, 8242, 62);
        }

        public static string CachedString317()
        {
            return StringTable.StringCache[317] ?? StringTable.DecodeAndCache(317, 8304, 79);
        }

        public static string CachedString318()
        {
            return StringTable.StringCache[318] ?? StringTable.DecodeAndCache(318, 8383, 8);
        }

        public static string CachedString319()
        {
            return StringTable.StringCache[319] ?? StringTable.DecodeAndCache(319, 8391, 22);
        }

        public static string CachedString320()
        {
            return StringTable.StringCache[320] ?? StringTable.DecodeAndCache(320, 8413, 3);
        }

        public static string CachedString321()
        {
            return StringTable.StringCache[321] ?? StringTable.DecodeAndCache(321, 8416, 15);
        }

        public static string CachedString322()
        {
            return StringTable.StringCache[322] ?? StringTable.DecodeAndCache(322, 8431, 16);
        }

        public static string CachedString323()
        {
            return StringTable.StringCache[323] ?? StringTable.DecodeAndCache(323, 8447, 4);
        }

        public static string CachedString324()
        {
            return StringTable.StringCache[324] ?? StringTable.DecodeAndCache(324, 8451, 3);
        }

        public static string CachedString325()
        {
            return StringTable.StringCache[325] ?? StringTable.DecodeAndCache(325, 8454, 3);
        }

        public static string CachedString326()
        {
            return StringTable.StringCache[326] ?? StringTable.DecodeAndCache(326, 8457, 4);
        }

        public static string CachedString327()
        {
            return StringTable.StringCache[327] ?? StringTable.DecodeAndCache(327, 8461, 3);
        }

        public static string CachedString328()
        {
            return StringTable.StringCache[328] ?? StringTable.DecodeAndCache(328, 8464, 4);
        }

        public static string CachedString329()
        {
            return StringTable.StringCache[329] ?? StringTable.DecodeAndCache(329, 8468, 24);
        }

        public static string CachedString330()
        {
            return StringTable.StringCache[330] ?? StringTable.DecodeAndCache(330, 8492, 33);
        }

        public static string CachedString331()
        {
            return StringTable.StringCache[331] ?? StringTable.DecodeAndCache(331, 8525, 33);
        }

        public static string CachedString332()
        {
            return StringTable.StringCache[332] ?? StringTable.DecodeAndCache(332, 8558, 33);
        }

        public static string CachedString333()
        {
            return StringTable.StringCache[333] ?? StringTable.DecodeAndCache(333, 8591, 42);
        }

        public static string CachedString334()
        {
            return StringTable.StringCache[334] ?? StringTable.DecodeAndCache(334, 8633, 33);
        }

        public static string CachedString335()
        {
            return StringTable.StringCache[335] ?? StringTable.DecodeAndCache(335, 8666, 33);
        }

        public static string CachedString336()
        {
            return StringTable.StringCache[336] ?? StringTable.DecodeAndCache(336, 8699, 29);
        }

        public static string CachedString337()
        {
            return StringTable.StringCache[337] ?? StringTable.DecodeAndCache(337, 8728, 31);
        }

        public static string CachedString338()
        {
            return StringTable.StringCache[338] ?? StringTable.DecodeAndCache(338, 8759, 3);
        }

        public static string CachedString339()
        {
            return StringTable.StringCache[339] ?? StringTable.DecodeAndCache(339, 8762, 65);
        }

        public static string CachedString340()
        {
            return StringTable.StringCache[340] ?? StringTable.DecodeAndCache(340, 8827, 3);
        }

        public static string CachedString341()
        {
            return StringTable.StringCache[341] ?? StringTable.DecodeAndCache(341, 8830, 55);
        }

        public static string CachedString342()
        {
            return StringTable.StringCache[342] ?? StringTable.DecodeAndCache(342, 8885, 3);
        }

        public static string CachedString343()
        {
            return StringTable.StringCache[343] ?? StringTable.DecodeAndCache(343, 8888, 67);
        }

        public static string CachedString344()
        {
            return StringTable.StringCache[344] ?? StringTable.DecodeAndCache(344, 8955, 3);
        }

        public static string CachedString345()
        {
            return StringTable.StringCache[345] ?? StringTable.DecodeAndCache(345, 8958, 5);
        }

        public static string CachedString346()
        {
            return StringTable.StringCache[346] ?? StringTable.DecodeAndCache(346, 8963, 4);
        }

        public static string CachedString347()
        {
            return StringTable.StringCache[347] ?? StringTable.DecodeAndCache(347, 8967, 4);
        }

        public static string CachedString348()
        {
            return StringTable.StringCache[348] ?? StringTable.DecodeAndCache(348, 8971, 12);
        }

        public static string CachedString349()
        {
            // 2 bytes at 8983 = 8971+12.
            return StringTable.StringCache[349] ?? StringTable.DecodeAndCache(349, 8983, 2);
        }

        public static string CachedString350()
        {
            return StringTable.StringCache[350] ?? StringTable.DecodeAndCache(350, 8985, 10);
        }

        public static string CachedString351()
        {
            // 2 bytes at 8995 = 8985+10. The slice ends at 8996, just before slot 352.
            return StringTable.StringCache[351] ?? StringTable.DecodeAndCache(351, 8995, 2);
        }

        public static string CachedString352()
        {
            // One byte at 8997, directly before the final slot.
            return StringTable.StringCache[352] ?? StringTable.DecodeAndCache(352, 8997, 1);
        }

        public static string CachedString353()
        {
            // The last slice, one byte at 8998. It sets the minimum buffer size at 8999 bytes and
            // the minimum cache size at 354 slots.
            return StringTable.StringCache[353] ?? StringTable.DecodeAndCache(353, 8998, 1);
        }
    }
}
