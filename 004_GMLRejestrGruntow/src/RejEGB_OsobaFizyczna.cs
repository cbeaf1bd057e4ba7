/*
 * Wraps an EGB_OsobaFizyczna so a natural person's attributes can be listed as text columns or
 * grid rows. The public field is the wrapped record, returned to the base class through
 * FeatureMember, and every property reads it on each get. Fields that may carry a nil reason show
 * that reason's text when the value is null. Coded fields go through
 * SytaVio.Dictionaries.GetAlias. The two addresses are converted to RejEGB_Adres and shown as its
 * text.
 */
namespace GMLRejestrGruntow
{
    using System.ComponentModel;
    using ExControls;
    using SytaVio;
    using SytaVio.EGiB.DanePodmiotowe;


    [DisplayName("Osoba fizyczna")]
    [Category("Dane podmiotowe")]
    public class RejEGB_OsobaFizyczna : RejFeatureMember
    {
        #region Pola

        /// <summary>
        /// Set by the constructor without a null check; when it is null, the ?. chains make the
        /// plain and nil-reason properties return null.
        /// </summary>
        public EGB_OsobaFizyczna eGB_OsobaFizyczna;

        #endregion Pola

        #region Właściwości

        [Browsable(false)]
        public override SytaVio.GML.FeatureMember FeatureMember => eGB_OsobaFizyczna;

        /// <summary>
        /// First name and the first part of the surname are read as stored, with no nil-reason
        /// fallback.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Pierwsze imię")]
        [Description("Pierwsze imię (PIM)")]
        [ColumnWidth(80)]
        public string PierwszeImie => eGB_OsobaFizyczna?.PierwszeImie;

        /// <summary>
        /// Second name, like the other nil-reason fields below, shows the nil reason's ToString
        /// when the name is null. It is null when both are null or when no record is wrapped.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Drugie imię")]
        [Description("Drugie imię (DIM)")]
        [ColumnWidth(80)]
        public string DrugieImie => (eGB_OsobaFizyczna?.DrugieImie == null) ? (eGB_OsobaFizyczna?.DrugieImie_nilReason)?.ToString() : eGB_OsobaFizyczna?.DrugieImie;

        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("Pierwszy człon nazwiska")]
        [Description("Nazwisko lub pierwszy człon nazwiska (NZW)")]
        [ColumnWidth(200)]
        public string PierwszyCzlonNazwiska => eGB_OsobaFizyczna?.PierwszyCzlonNazwiska;

        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("Drugi człon nazwiska")]
        [Description("Drugi człon nazwiska (DCN)")]
        [ColumnWidth(200)]
        public string DrugiCzlonNazwiska => (eGB_OsobaFizyczna?.DrugiCzlonNazwiska == null) ? (eGB_OsobaFizyczna?.DrugiCzlonNazwiska_nilReason)?.ToString() : eGB_OsobaFizyczna?.DrugiCzlonNazwiska;

        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Atrybuty")]
        [DisplayName("Imię matki")]
        [Description("Imię matki (MIM)")]
        [ColumnWidth(80)]
        public string ImieMatki => (eGB_OsobaFizyczna?.ImieMatki == null) ? (eGB_OsobaFizyczna?.ImieMatki_nilReason)?.ToString() : eGB_OsobaFizyczna?.ImieMatki;

        [Browsable(true)]
        [DisplayIndex(16)]
        [Category("Atrybuty")]
        [DisplayName("Imię ojca")]
        [Description("Imię ojca (OIM)")]
        [ColumnWidth(80)]
        public string ImieOjca => (eGB_OsobaFizyczna?.ImieOjca == null) ? (eGB_OsobaFizyczna?.ImieOjca_nilReason)?.ToString() : eGB_OsobaFizyczna?.ImieOjca;

        /// <summary>
        /// Sex and status are coded values shown through SytaVio.Dictionaries.GetAlias, not raw.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(17)]
        [Category("Atrybuty")]
        [DisplayName("Płeć")]
        [Description("Płeć osoby fizycznej")]
        [ColumnWidth(80)]
        public string Plec => SytaVio.Dictionaries.GetAlias(eGB_OsobaFizyczna?.Plec);

        [Browsable(true)]
        [DisplayIndex(18)]
        [Category("Atrybuty")]
        [DisplayName("Status")]
        [Description("Status podmiotu (STI)")]
        [ColumnWidth(150)]
        public string Status => SytaVio.Dictionaries.GetAlias(eGB_OsobaFizyczna?.Status);

        /// <summary>
        /// Death information is returned as stored, without a fallback.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(19)]
        [Category("Atrybuty")]
        [DisplayName("Informacja o smierci")]
        [Description("Informacja o śmierci (IOS)")]
        [ColumnWidth(80)]
        public string InformacjaOSmierci => eGB_OsobaFizyczna?.InformacjaOSmierci;

        /// <summary>
        /// PESEL falls back to its nil reason's text when the number itself is null; for example, a
        /// record with no number but with a reason shows that reason.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(20)]
        [Category("Atrybuty")]
        [DisplayName("Pesel")]
        [Description("Numer PESEL (PSL)")]
        [ColumnWidth(80)]
        public string Pesel => (eGB_OsobaFizyczna?.Pesel == null) ? (eGB_OsobaFizyczna?.Pesel_nilReason)?.ToString() : eGB_OsobaFizyczna?.Pesel;

        [Browsable(true)]
        [DisplayIndex(21)]
        [Category("Atrybuty")]
        [DisplayName("Dokument tożsamości")]
        [Description("Oznaczenie dokumentu stwierdzającego tożsamość (DOS)")]
        [ColumnWidth(80)]
        public string OznDokumentuStwierdzajacegoTozsamosc => (eGB_OsobaFizyczna?.OznDokumentuStwierdzajacegoTozsamosc == null) ? (eGB_OsobaFizyczna?.OznDokumentuStwierdzajacegoTozsamosc_nilReason)?.ToString() : eGB_OsobaFizyczna?.OznDokumentuStwierdzajacegoTozsamosc;

        /// <summary>
        /// The address value is cast with RejEGB_Adres's explicit conversion and its ToString is
        /// displayed; a null cast result gives null.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(22)]
        [Category("Relacje")]
        [DisplayName("Adres")]
        [Description("Adres osoby fizycznej")]
        [ColumnWidth(300)]
        public string AdresOsobyFizycznej => ((RejEGB_Adres) eGB_OsobaFizyczna?.AdresOsobyFizycznej)?.ToString();

        [Browsable(true)]
        [DisplayIndex(23)]
        [Category("Relacje")]
        [DisplayName("Adres do korespondencji")]
        [Description("Adres do korespondencji osoby fizycznej")]
        [ColumnWidth(300)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public string AdresDoKoresOsobyFiz => ((RejEGB_Adres) eGB_OsobaFizyczna?.AdresDoKoresOsobyFiz)?.ToString();

        #endregion Właściwości

        #region Konstruktory

        /// <summary>
        /// Null-aware conversion: a null record yields null instead of a wrapper.
        /// </summary>
        public static explicit operator RejEGB_OsobaFizyczna(EGB_OsobaFizyczna eGB_OsobaFizyczna)
        {
            return (eGB_OsobaFizyczna == null) ? null : new RejEGB_OsobaFizyczna(eGB_OsobaFizyczna);
        }

        public RejEGB_OsobaFizyczna(EGB_OsobaFizyczna eGB_OsobaFizyczna)
        {
            this.eGB_OsobaFizyczna = eGB_OsobaFizyczna;
        }

        #endregion Konstruktory

        #region Metody

        /// <summary>
        /// Display text is the wrapped record's own ToString, or null when nothing is wrapped.
        /// </summary>
        public override string ToString()
        {
            return eGB_OsobaFizyczna?.ToString();
        }

        #endregion Metody
    }
}
