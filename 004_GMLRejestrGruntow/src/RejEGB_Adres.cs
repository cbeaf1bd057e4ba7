/*
 * Wraps an EGB_Adres feature as a RejFeatureMember so its address fields appear as described,
 * read-only columns. Each column reads the wrapped object through null-conditional access, so a
 * wrapper around null gives null cells instead of throwing. The base class builds the shared
 * columns from FeatureMember. Several fields fall back to the text of their matching _nilReason
 * value when the value itself is missing, while ToString builds a one-line address from the raw
 * values only.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.Adres;
using SytaVio.GML.Geometry;
using System.ComponentModel;

namespace GMLRejestrGruntow {
    [DisplayName("Adres")]
    [Category("Adres")]
    public class RejEGB_Adres : RejFeatureMember, IGeom {
        /// <summary>
        /// The wrapped feature that every property below reads from; it may be null when the
        /// constructor is called directly.
        /// </summary>
        public EGB_Adres eGB_Adres;

        [Browsable(false)]
        public override SytaVio.GML.FeatureMember FeatureMember { get => eGB_Adres; }

        [Browsable(false)]
        public string Label { get => NumerPorzadkowy; }

        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Ulica")]
        [Description("Ulica (ULC)")]
        [ColumnWidth(200)]
        public string Ulica { get => eGB_Adres?.Ulica ?? eGB_Adres?.Ulica_nilReason?.ToString(); }
        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Teryt ulicy")]
        [Description("Identyfikator TERYT ulicy (ULCT)")]
        [ColumnWidth(100)]
        public string TerytUlicy { get => eGB_Adres?.TerytUlicy ?? eGB_Adres?.TerytUlicy_nilReason?.ToString(); }
        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("Numer porządkowy")]
        [Description("Numer porządkowy (NRA)")]
        [ColumnWidth(80)]
        public string NumerPorzadkowy { get => eGB_Adres?.NumerPorzadkowy ?? eGB_Adres?.NumerPorzadkowy_nilReason?.ToString(); }
        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("Numer lokalu")]
        [Description("Numer lokalu (NRL)")]
        [ColumnWidth(80)]
        public string NrLokalu { get => eGB_Adres?.NrLokalu ?? eGB_Adres?.NrLokalu_nilReason?.ToString(); }
        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Atrybuty")]
        [DisplayName("Kod pocztowy")]
        [Description("Kod pocztowy (KOD)")]
        [ColumnWidth(80)]
        public string KodPocztowy { get => eGB_Adres?.KodPocztowy ?? eGB_Adres?.KodPocztowy_nilReason?.ToString(); }
        [Browsable(true)]
        [DisplayIndex(16)]
        [Category("Atrybuty")]
        [DisplayName("Miejscowość")]
        [Description("Miejscowość (MSC)")]
        [ColumnWidth(150)]
        public string Miejscowosc { get => eGB_Adres?.Miejscowosc ?? eGB_Adres?.Miejscowosc_nilReason?.ToString(); }
        [Browsable(true)]
        [DisplayIndex(17)]
        [Category("Atrybuty")]
        [DisplayName("Teryt miejscowości")]
        [Description("Identyfikator TERYT miejscowości (MSCT)")]
        [ColumnWidth(100)]
        public string TerytMiejscowosci { get => eGB_Adres?.TerytMiejscowosci ?? eGB_Adres?.TerytMiejscowosci_nilReason?.ToString(); }
        [Browsable(true)]
        [DisplayIndex(18)]
        [Category("Atrybuty")]
        [DisplayName("Gmina")]
        [Description("Gmina (GMN)")]
        [ColumnWidth(150)]
        public string Gmina { get => eGB_Adres?.Gmina; }
        [Browsable(true)]
        [DisplayIndex(19)]
        [Category("Atrybuty")]
        [DisplayName("Powiat")]
        [Description("Powiat (PWJ)")]
        [ColumnWidth(150)]
        public string Powiat { get => eGB_Adres?.Powiat; }
        [Browsable(true)]
        [DisplayIndex(20)]
        [Category("Atrybuty")]
        [DisplayName("Województwo")]
        [Description("Województwo (WJD)")]
        [ColumnWidth(150)]
        public string Wojewodztwo { get => eGB_Adres?.Wojewodztwo; }
        [Browsable(true)]
        [DisplayIndex(21)]
        [Category("Atrybuty")]
        [DisplayName("Kraj")]
        [Description("Kraj (KRJ)")]
        [ColumnWidth(150)]
        public string Kraj { get => eGB_Adres?.Kraj; }
        [Browsable(true)]
        [DisplayIndex(22)]
        [Category("Atrybuty")]
        [DisplayName("Nazwa własna")]
        [Description("Nazwa własna (NAZ)")]
        [ColumnWidth(250)]
        public string NazwaWlasna { get => eGB_Adres?.NazwaWlasna; }

        /// <summary>
        /// Null maps to null, so a cast followed by ?. stays null rather than producing a wrapper
        /// around nothing.
        /// </summary>
        public static explicit operator RejEGB_Adres(EGB_Adres eGB_Adres)
        {
            if (eGB_Adres == null)
                return null;

            return new RejEGB_Adres(eGB_Adres);
        }

        public RejEGB_Adres(EGB_Adres eGB_Adres)
        {
            this.eGB_Adres = eGB_Adres;
        }

        public override string ToString()
        {
            // Starting empty means a null wrapped address gives an empty string, not null.
            string ret = string.Empty;

            if (eGB_Adres != null)
            {
                // Each part is added only when non-empty, and nilReason values are ignored here;
                // "Polna", "12", "4", "00-950", "Warszawa" give "Polna 12/4 00-950 Warszawa", and
                // without a street the text starts with a space.
                if (!string.IsNullOrEmpty(eGB_Adres.Ulica))
                   ret = eGB_Adres.Ulica;

                if (!string.IsNullOrEmpty(eGB_Adres.NumerPorzadkowy))
                    ret += " " + eGB_Adres.NumerPorzadkowy;

                if (!string.IsNullOrEmpty(eGB_Adres.NrLokalu))
                    ret += "/" + eGB_Adres.NrLokalu;

                if (!string.IsNullOrEmpty(eGB_Adres.KodPocztowy))
                    ret += " " + eGB_Adres.KodPocztowy;

                if (!string.IsNullOrEmpty(eGB_Adres.Miejscowosc))
                    ret += " " + eGB_Adres.Miejscowosc;
            }

            return ret;
        }
    }
}
