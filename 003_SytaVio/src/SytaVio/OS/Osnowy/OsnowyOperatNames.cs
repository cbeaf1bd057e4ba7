/*
 * Groups name constants into two nested classes, so callers write
 * OdcinekLiniiNiwelacyjnejNames.NumPoczName or PrzesloGrawimetryczneNames.NumPoczName. The members
 * themselves are const and compiled into every caller.
 */
namespace SytaVio.OS.Osnowy
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class OsnowyOperatNames
    {
        /// <summary>
        /// Names for the first group; NumPoczName, NumKoniecName and ClassName here have the same
        /// values as the members of the same name in PrzesloGrawimetryczneNames.
        /// </summary>
        public static class OdcinekLiniiNiwelacyjnejNames
        {
            public const string NumerOdcinkaName = "NumerOdcinkaName";
            /// <summary>
            /// This value equals PrzesloGrawimetryczneNames.NumPoczName, so a string taken from
            /// either class cannot tell by itself which class it came from.
            /// </summary>
            public const string NumPoczName = "NumPoczName";
            public const string NumKoniecName = "NumKoniecName";
            public const string DeltaHName = "DeltaHName";
            public const string DiffPWName = "DiffPWName";
            public const string DlugoscName = "DlugoscName";
            public const string PoprNorm1Name = "PoprNorm1Name";
            public const string PoprNorm2Name = "PoprNorm2Name";
            public const string WyrPoprName = "WyrPoprName";
            public const string PktOsnWys1Name = "PktOsnWys1Name";
            public const string LiniaNiwName = "LiniaNiwName";
            /// <summary>
            /// Equal to PrzesloGrawimetryczneNames.ClassName, so comparing values alone never
            /// separates the two classes.
            /// </summary>
            public const string ClassName = "ClassName";
        }

        /// <summary>
        /// Names for the second group, read through its own nested class name.
        /// </summary>
        public static class PrzesloGrawimetryczneNames
        {
            public const string IdPrzeslaName = "IdPrzeslaName";
            public const string NumPoczName = "NumPoczName";
            public const string NumKoniecName = "NumKoniecName";
            public const string DeltaGName = "DeltaGName";
            public const string MDeltaGName = "MDeltaGName";
            public const string PktOsnowyGrawName = "PktOsnowyGrawName";
            public const string ClassName = "ClassName";
        }
    }
}
