/*
 * Groups const strings into nested static classes, reached as Nazwy.Właściwość.Geometria and the
 * like, with no state.
 */
namespace SytaVio.GESUT
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class Nazwy
    {
        public const string Puste = "Puste";

        public static class Właściwość
        {
            public const string Geometria = "Geometria";
            public const string KsztaltUrzadz = "KsztaltUrzadz";
            public const string RodzajSieci = "RodzajSieci";
            public const string RodzajUrzadzenia = "RodzajUrzadzenia";
            public const string Przebieg = "Przebieg";
            /// <summary>
            /// Srednica and Średnica differ in their first letter, one of them non-ASCII, so an
            /// ordinal comparison, with or without case, never finds them equal.
            /// </summary>
            public const string Srednica = "Srednica";
            public const string Zasobnik = "Zasobnik";
            public const string Rodzaj = "Rodzaj";
            public const string Średnica = "Średnica";
            /// <summary>
            /// UrzadzenieTechniczne and UrzadzeniaTechnicze differ in two places, so a value stored
            /// under one is not found under the other.
            /// </summary>
            public const string UrzadzenieTechniczne = "UrzadzenieTechniczne";
            public const string UrzadzeniaTechnicze = "UrzadzeniaTechnicze";
        }

        public static class RelacjeObiektow
        {
            public const string WlazKomora = "WlazKomora";
            public const string WlascPrzestrzenneGESUT = "WlascPrzestrzenneGESUT";
        }

        public static class Prefiksy
        {
            public const string ID = "ID";
        }
    }
}
