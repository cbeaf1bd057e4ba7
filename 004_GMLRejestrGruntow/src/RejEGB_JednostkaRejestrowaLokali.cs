/*
 * Presents an EGB_JednostkaRejestrowaLokali as attributes for a grid: the identifier, a short form
 * from ToString, a number parsed from that short form, the share in common property written as a
 * fraction, the linked building ids, the linked obręb, and the linked JRG units. ToString drops
 * three leading dot-separated segments here. Numer and CompareTo strip "L" from that short form
 * and read the rest as an integer. LokalizacjaJRB returns the RejEGB_ObrebEwidencyjny object
 * itself rather than its text. The explicit cast maps null to null, while the constructor stores
 * its argument as given.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using System.ComponentModel;
using System.Linq;

namespace GMLRejestrGruntow
{
    [DisplayName("Jednostka rejestrowa budynków"),
        Category("Prawa do nieruchomości")]
    public class RejEGB_JednostkaRejestrowaLokali : RejFeatureMember
    {
        /// <summary>
        /// Wrapped unit; ToString gives an empty string when it is null.
        /// </summary>
        public EGB_JednostkaRejestrowaLokali eGB_JednostkaRejestrowaLokali;

        /// <summary>
        /// Wskazuje element w bazie danych
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember
        {
            get
            {
                return eGB_JednostkaRejestrowaLokali;
            }
        }

        [Browsable(true), DisplayIndex(10),
            Category("Atrybuty"),
            DisplayName("Numer"),
            Description("Numer jednostki rejestrowej"),
            ColumnWidth(80)]
        public int? Numer
        {
            get
            {
                int nr = 0;
                // Every "L" is removed before parsing; example: short form "L7" gives 7, while an
                // empty form or one with other characters gives null.
                if (!int.TryParse(ToString().Replace("L", ""), out nr))
                    return null;
                return nr;
            }
        }

        [Browsable(true), DisplayIndex(11),
            Category("Atrybuty"),
            DisplayName("Identyfikator"),
            Description("Identyfikator jednostki rejestrowej"),
            ColumnWidth(150)]
        public string IdJednostkiRejestrowej
        {
            get
            {
                return eGB_JednostkaRejestrowaLokali.IdJednostkiRejestrowej;
            }
        }

        [Browsable(true), DisplayIndex(12),
            Category("Atrybuty"),
            DisplayName("Udział"),
            Description("Udział w nieruchomości wspólnej"),
            ColumnWidth(150)]
        public string UdzialWNieruchomosciWspolnej
        {
            get
            {
                // Joins the two parts as numerator/denominator, e.g. 1 and 4 give "1/4". A null
                // part, or a null unit, interpolates as empty text, so a unit with neither value
                // shows just "/".
                return $"{eGB_JednostkaRejestrowaLokali?.LicznikUdzialuWNieruchomosciWspolnej}/{eGB_JednostkaRejestrowaLokali?.MianownikUdzialuWNieruchomosciWspolnej}";
            }
        }

        [Browsable(true), DisplayIndex(12),
            Category("Atrybuty"),
            DisplayName("Budynek"),
            Description("Nieruchomość wspólna dla lokalu"),
            ColumnWidth(180)]
        public string NieruchomoscWspolnaDlaLokalu
        {
            get
            {
                // Lists the IdBudynku of each linked common-property entry, separated by "; ".
                return string.Join("; ", eGB_JednostkaRejestrowaLokali?.NieruchomoscWspolnaDlaLokalu?.Select(x => x.IdBudynku));
            }
        }

        [Browsable(true), DisplayIndex(13),
            Category("Atrybuty"),
            DisplayName("Obręb"),
            Description("Obręb ewidencyjny związany z JRL"),
            ColumnWidth(150)]
        public RejEGB_ObrebEwidencyjny LokalizacjaJRB
        {
            get
            {
                // Returns the converted RejEGB_ObrebEwidencyjny object rather than a string, so
                // the display relies on that class; null when the unit or its obręb is missing.
                if (eGB_JednostkaRejestrowaLokali?.LokalizacjaJRL != null)
                    return (RejEGB_ObrebEwidencyjny)eGB_JednostkaRejestrowaLokali?.LokalizacjaJRL;
                return null;
            }
        }

        [Browsable(true), DisplayIndex(14),
            Category("Atrybuty"),
            DisplayName("JRG związana z JRL"),
            Description("Powiązana jednostka rejestrowa gruntów"),
            ColumnWidth(80)]
        public string JRGZwiazanaZJRB
        {
            get
            {
                // Each linked JRG is converted with the explicit cast and shown by
                // RejEGB_JednostkaRejestrowaGruntow.ToString, so only the short form such as "G5"
                // appears, joined with "; ".
                return string.Join("; ", eGB_JednostkaRejestrowaLokali?.JRGZwiazanaZJRL?.ConvertAll(x => ((RejEGB_JednostkaRejestrowaGruntow)x)?.ToString()));
            }
        }
        public static explicit operator RejEGB_JednostkaRejestrowaLokali(EGB_JednostkaRejestrowaLokali eGB_JednostkaRejestrowaLokali)
        {
            if (eGB_JednostkaRejestrowaLokali == null)
                return null;
            return new RejEGB_JednostkaRejestrowaLokali(eGB_JednostkaRejestrowaLokali);
        }

        public RejEGB_JednostkaRejestrowaLokali(EGB_JednostkaRejestrowaLokali eGB_JednostkaRejestrowaLokali)
        {
            this.eGB_JednostkaRejestrowaLokali = eGB_JednostkaRejestrowaLokali;
        }

        public override string ToString()
        {
            if (eGB_JednostkaRejestrowaLokali != null)
            {
                string idJednoski = eGB_JednostkaRejestrowaLokali.IdJednostkiRejestrowej;
                // Three passes each drop one leading dot-separated segment; when IndexOf returns
                // -1 the Substring keeps the whole string. Example: "a.b.c.L7" becomes "b.c.L7",
                // then "c.L7", then "L7".
                int idx = idJednoski.IndexOf(".");
                idJednoski = idJednoski.Substring(idx + 1, idJednoski.Length - idx - 1);
                idx = idJednoski.IndexOf(".");
                idJednoski = idJednoski.Substring(idx + 1, idJednoski.Length - idx - 1);
                idx = idJednoski.IndexOf(".");
                idJednoski = idJednoski.Substring(idx + 1, idJednoski.Length - idx - 1);
                return idJednoski;
            }
            else
                return string.Empty;
        }
        public override int CompareTo(object o)
        {
            // Orders ascending by the numbers left after removing "L" from both short forms;
            // example: this "L3" against other "L10" gives -1. int.Parse throws FormatException
            // when either form does not reduce to digits.
            int nr = int.Parse(o.ToString().Replace("L", ""));
            int current = int.Parse(ToString().Replace("L", ""));
            if (nr > current)
                return -1;
            if (nr < current)
                return 1;
            else
                return 0;
        }
    }
}
