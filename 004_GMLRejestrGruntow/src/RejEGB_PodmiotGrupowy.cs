/*
 * Wraps a group party feature for display: its status, names and registry numbers as strings, and
 * its related institutions, persons, marriages and address as text built from the matching Rej
 * wrappers. Absent optional values fall back to the text of their nil reason. Related lists are
 * converted element by element with explicit casts, so each wrapper's ToString decides its line,
 * and the results are joined one per line. Every property reads the wrapped feature when it is
 * accessed.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.GML;
using System;
using System.ComponentModel;
using System.Linq;

namespace GMLRejestrGruntow
{
    [DisplayName("PodmiotGrupowy")]
    [Category("Dane podmiotowe")]
    public class RejEGB_PodmiotGrupowy : RejFeatureMember
    {
        /// <summary>
        /// The wrapped group party that all properties read; the constructor stores it.
        /// </summary>
        public EGB_PodmiotGrupowy eGB_PodmiotGrupowy;
        [Browsable(false)]
        public override FeatureMember FeatureMember => eGB_PodmiotGrupowy;

        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Status")]
        [Description("Status podmiotu (STI)")]
        [ColumnWidth(250)]
        public string Status => Dictionaries.GetAlias((Enum)eGB_PodmiotGrupowy?.Status);

        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Nazwa pełna")]
        [Description("Nazwa pełna (NPE)")]
        [ColumnWidth(400)]
        public string NazwaPelna => eGB_PodmiotGrupowy?.NazwaPelna;

        /// <summary>
        /// A present short name is shown as is; otherwise the nil reason's text is shown, or null
        /// if that is missing too. Regon and Nip below follow the same rule.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("Nazwa skrócona")]
        [Description("Nazwa skrócona (NSK)")]
        [ColumnWidth(300)]
        public string NazwaSkrocona => eGB_PodmiotGrupowy?.NazwaSkrocona == null ? eGB_PodmiotGrupowy?.NazwaSkrocona_nilReason?.ToString() : eGB_PodmiotGrupowy?.NazwaSkrocona;

        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("REGON")]
        [Description("Numer REGON (RGN)")]
        [ColumnWidth(80)]
        public string Regon => eGB_PodmiotGrupowy?.Regon == null ? eGB_PodmiotGrupowy?.Regon_nilReason?.ToString() : eGB_PodmiotGrupowy?.Regon;

        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Atrybuty")]
        [DisplayName("NIP")]
        [Description("Numer NIP (NIP)")]
        [ColumnWidth(80)]
        public string Nip => eGB_PodmiotGrupowy?.Nip == null ? eGB_PodmiotGrupowy?.Nip_nilReason?.ToString() : eGB_PodmiotGrupowy?.Nip;

        /// <summary>
        /// ConvertAll wraps each institution through the RejEGB_Instytucja cast, and String.Join
        /// calls ToString on each one. With two institutions, the result is their two texts
        /// separated by Environment.NewLine.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(16)]
        [Category("Relacje")]
        [DisplayName("Instytucje")]
        [Description("Instytucja")]
        [ColumnWidth(300)]
        public string Instytucja => String.Join(Environment.NewLine, eGB_PodmiotGrupowy?.Instytucja?.ConvertAll(x => (RejEGB_Instytucja)x));

        /// <summary>
        /// Renders the natural persons the same way, one per line, through the RejEGB_OsobaFizyczna
        /// cast.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(17)]
        [Category("Relacje")]
        [DisplayName("Osoby fizyczne")]
        [Description("Osoba fizyczna")]
        [ColumnWidth(300)]
        public string OsobaFizyczna4 => String.Join(Environment.NewLine, eGB_PodmiotGrupowy?.OsobaFizyczna4?.ConvertAll(x => (RejEGB_OsobaFizyczna)x));

        /// <summary>
        /// Marriages are rendered through RejEGB_Malzenstwo, whose ToString delegates to the
        /// marriage itself.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(18)]
        [Category("Relacje")]
        [DisplayName("Małżeństwa")]
        [Description("Małżeństwo")]
        [ColumnWidth(300)]
        public string Malzenstwo3 => String.Join(Environment.NewLine, eGB_PodmiotGrupowy?.Malzenstwo3?.ConvertAll(x => (RejEGB_Malzenstwo)x));

        /// <summary>
        /// The address goes through the RejEGB_Adres cast so that its text comes from that
        /// wrapper's ToString; a null cast result gives null.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(19)]
        [Category("Relacje")]
        [DisplayName("Adres")]
        [Description("Adres podmiotu grupowego")]
        [ColumnWidth(300)]
        public string AdresInstytucji => ((RejEGB_Adres)eGB_PodmiotGrupowy?.AdresPodmiotuGrupowego)?.ToString();

        [Browsable(true)]
        [DisplayIndex(20)]
        [Category("Relacje")]
        [DisplayName("Adres do korespondencji")]
        [Description("Adres do korespondencji podmiotu grupowego")]
        [ColumnWidth(300)]
        public string AdresDoKoresInstytucji => ((RejEGB_Adres)eGB_PodmiotGrupowy?.AdresPodmiotuGrupowego)?.ToString();

        /// <summary>
        /// Null in gives null out, matching the casts of the other Rej wrappers, so ConvertAll
        /// elsewhere can pass null entries through.
        /// </summary>
        public static explicit operator RejEGB_PodmiotGrupowy(EGB_PodmiotGrupowy eGB_PodmiotGrupowy)
        {
            if (eGB_PodmiotGrupowy == null)
            {
                return null;
            }
            else
            {
                return new RejEGB_PodmiotGrupowy(eGB_PodmiotGrupowy);
            }
        }

        public RejEGB_PodmiotGrupowy(EGB_PodmiotGrupowy eGB_PodmiotGrupowy)
        {
            this.eGB_PodmiotGrupowy = eGB_PodmiotGrupowy;
        }

        /// <summary>
        /// Delegates to the wrapped group party's ToString, or gives null when none is wrapped.
        /// </summary>
        public override string ToString()
        {
            return eGB_PodmiotGrupowy?.ToString();
        }
    }
}
