/*
 * Wraps an EGB_Instytucja so an institution's attributes can be shown as read-only text columns or
 * property-grid rows. The public field holds the wrapped record, and FeatureMember hands it back
 * to the base class. Every displayed property reads that field on each get, so changing the field
 * changes what is shown. Optional attributes show the text of their nil reason when the value
 * itself is null. The two address relations are turned into text through RejEGB_Adres.
 */
namespace GMLRejestrGruntow
{
    using System.ComponentModel;
    using ExControls;
    using SytaVio;
    using SytaVio.EGiB.DanePodmiotowe;


    [DisplayName("Instytucja")]
    [Category("Dane podmiotowe")]
    public class RejEGB_Instytucja : RejFeatureMember
    {
        #region Pola

        /// <summary>
        /// Wrapped record, set by the constructor without a null check; when it is null, the ?.
        /// chains make every property except Status return null.
        /// </summary>
        public EGB_Instytucja eGB_Instytucja;

        #endregion Pola

        #region Właściwości

        /// <summary>
        /// Returns the wrapped record to the base class; Browsable(false) keeps it out of the grid.
        /// </summary>
        [Browsable(false)] public override SytaVio.GML.FeatureMember FeatureMember => eGB_Instytucja;

        /// <summary>
        /// Status is not shown raw: the stored value is passed through
        /// SytaVio.Dictionaries.GetAlias, and that result is displayed.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Status")]
        [Description("Status podmiotu (STI)")]
        [ColumnWidth(250)]
        public string Status => SytaVio.Dictionaries.GetAlias(eGB_Instytucja?.Status);

        /// <summary>
        /// The full name has no nil-reason fallback and is returned as stored.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Nazwa pełna")]
        [Description("Nazwa pełna (NPE)")]
        [ColumnWidth(400)]
        public string NazwaPelna => eGB_Instytucja?.NazwaPelna;

        /// <summary>
        /// Sets the pattern the optional fields below repeat: when the value is null, the nil
        /// reason's ToString is shown instead. If both are null, or no record is wrapped, the
        /// result is null; a record with no short name but with a nil reason shows that reason's
        /// text.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("Nazwa skrócona")]
        [Description("Nazwa skrócona (NSK)")]
        [ColumnWidth(300)]
        public string NazwaSkrocona => (eGB_Instytucja?.NazwaSkrocona == null) ? (eGB_Instytucja?.NazwaSkrocona_nilReason)?.ToString() : eGB_Instytucja?.NazwaSkrocona;

        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("REGON")]
        [Description("Numer REGON (RGN)")]
        [ColumnWidth(80)]
        public string Regon => (eGB_Instytucja?.Regon == null) ? (eGB_Instytucja?.Regon_nilReason)?.ToString() : eGB_Instytucja?.Regon;

        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Atrybuty")]
        [DisplayName("NIP")]
        [Description("Numer NIP (NIP)")]
        [ColumnWidth(80)]
        public string Nip => (eGB_Instytucja?.Nip == null) ? (eGB_Instytucja?.Nip_nilReason)?.ToString() : eGB_Instytucja?.Nip;

        [Browsable(true)]
        [DisplayIndex(16)]
        [Category("Atrybuty")]
        [DisplayName("Nazwa rejestru osób prawnych")]
        [Description("Nazwa rejestru osób prawnych (NZR)")]
        [ColumnWidth(80)]
        public string NazwaRejestruOsobPrawnych => (eGB_Instytucja?.NazwaRejestruOsobPrawnych == null) ? (eGB_Instytucja?.NazwaRejestruOsobPrawnych_nilReason)?.ToString() : eGB_Instytucja?.NazwaRejestruOsobPrawnych;

        [Browsable(true)]
        [DisplayIndex(17)]
        [Category("Atrybuty")]
        [DisplayName("Nr rejestru osób prawnych")]
        [Description("Numer w rejestrze osób prawnych (NRR)")]
        [ColumnWidth(80)]
        public string NrRejestruOsobPrawnych => (eGB_Instytucja?.NrRejestruOsobPrawnych == null) ? (eGB_Instytucja?.NrRejestruOsobPrawnych_nilReason)?.ToString() : eGB_Instytucja?.NrRejestruOsobPrawnych;

        /// <summary>
        /// The address is cast with RejEGB_Adres's explicit conversion and displayed through that
        /// wrapper's ToString; a null cast result gives null rather than an exception.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(18)]
        [Category("Relacje")]
        [DisplayName("Adres")]
        [Description("Adres instytucji")]
        [ColumnWidth(300)]
        public string AdresInstytucji => ((RejEGB_Adres) eGB_Instytucja?.AdresInstytucji)?.ToString();

        [Browsable(true)]
        [DisplayIndex(19)]
        [Category("Relacje")]
        [DisplayName("Adres do korespondencji")]
        [Description("Adres do korespondencji instytucji")]
        [ColumnWidth(300)]
        public string AdresDoKoresInstytucji => ((RejEGB_Adres) eGB_Instytucja?.AdresDoKoresInstytucji)?.ToString();

        #endregion Właściwości

        #region Konstruktory

        /// <summary>
        /// A null record yields null instead of a wrapper around null, so optional references can
        /// be converted directly.
        /// </summary>
        public static explicit operator RejEGB_Instytucja(EGB_Instytucja eGB_Instytucja)
        {
            return (eGB_Instytucja == null) ? null : new RejEGB_Instytucja(eGB_Instytucja);
        }

        public RejEGB_Instytucja(EGB_Instytucja eGB_Instytucja)
        {
            this.eGB_Instytucja = eGB_Instytucja;
        }

        #endregion Konstruktory

        #region Metody

        /// <summary>
        /// Delegates to the wrapped record's own text; null when nothing is wrapped.
        /// </summary>
        public override string ToString()
        {
            return eGB_Instytucja?.ToString();
        }

        #endregion Metody
    }
}
