/*
 * Presents an EGB_JednostkaRejestrowaGruntow as attributes for a grid: the identifier, a short
 * form from ToString, a number parsed from it, the GSP value looked up in Dictionaries, and the
 * linked obręb. Numer and CompareTo both strip "G" from the ToString result and read the rest as
 * an integer, so the Numer column and sorting use the same rule. The other JRB and JRL classes use
 * this class's ToString to list their linked units. The explicit cast maps null to null.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using System.ComponentModel;

namespace GMLRejestrGruntow
{
    [DisplayName("Jednostka Rejestrowa Gruntów"),
        Category("Prawa do nieruchomości")]
    public class RejEGB_JednostkaRejestrowaGruntow : RejFeatureMember
    {
        /// <summary>
        /// Wrapped unit; when it is null, the attribute getters give null and ToString gives an
        /// empty string.
        /// </summary>
        public EGB_JednostkaRejestrowaGruntow eGB_JednostkaRejestrowaGruntow;

        /// <summary>
        /// Wskazuje element w bazie danych
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember
        {
            get 
            {
                return eGB_JednostkaRejestrowaGruntow;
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
                // Replace removes every "G" in the short form; example: "G5" gives 5, while "" or
                // any text that is not a number after removal gives null.
                if (!int.TryParse(ToString().Replace("G", ""), out nr))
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
                return eGB_JednostkaRejestrowaGruntow?.IdJednostkiRejestrowej;
            }
        }

        [Browsable(true), DisplayIndex(12),
            Category("Atrybuty"),
            DisplayName("GSP"),
            Description("Wyróżnienie gospodarstw rolnych i leśnych (GSP)"),
            ColumnWidth(30)]
        public string WyroznienieGospodarstwRolnychLesnych
        {
            get
            {
                // Passes the raw value, or null when no unit is wrapped, to Dictionaries.GetValue;
                // the column shows whatever that lookup returns.
                return Dictionaries.GetValue(eGB_JednostkaRejestrowaGruntow?.WyroznienieGospodarstwRolnychLesnych);
            }
        }

        [Browsable(true), DisplayIndex(13),
            Category("Atrybuty"),
            DisplayName("Obręb"),
            Description("Obręb ewidencyjny związany z JRG"),
            ColumnWidth(150)]
        public string LokalizacjaJRG
        {
            get
            {
                // Null when the unit or its obręb is missing; otherwise the obręb is converted
                // through the explicit cast to RejEGB_ObrebEwidencyjny and shown by its ToString
                // text.
                if (eGB_JednostkaRejestrowaGruntow?.LokalizacjaJRG != null)
                    return ((RejEGB_ObrebEwidencyjny)eGB_JednostkaRejestrowaGruntow?.LokalizacjaJRG)?.ToString();
                return null;
            }
        }

        public static explicit operator RejEGB_JednostkaRejestrowaGruntow(EGB_JednostkaRejestrowaGruntow eGB_JednostkaRejestrowaGruntow)
        {
            if (eGB_JednostkaRejestrowaGruntow == null)
                return null;
            return new RejEGB_JednostkaRejestrowaGruntow(eGB_JednostkaRejestrowaGruntow);
        }

        public RejEGB_JednostkaRejestrowaGruntow(EGB_JednostkaRejestrowaGruntow eGB_JednostkaRejestrowaGruntow)
        {
            this.eGB_JednostkaRejestrowaGruntow = eGB_JednostkaRejestrowaGruntow;
        }

        public override string ToString()
        {
            if (eGB_JednostkaRejestrowaGruntow != null)
            {
                string idJednoski = eGB_JednostkaRejestrowaGruntow.IdJednostkiRejestrowej;
                // Each step drops one leading dot-separated segment, or nothing when IndexOf finds
                // no dot and returns -1; example: "a.b.G5" becomes "b.G5", then "G5".
                int idx = idJednoski.IndexOf(".");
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
            // Orders ascending by the numbers left after removing "G"; example: this "G7" against
            // other "G2" gives 1. The other object's ToString must reduce to digits, or int.Parse
            // throws FormatException.
            int nr = int.Parse(o.ToString().Replace("G", ""));
            int current = int.Parse(ToString().Replace("G", ""));
            if (nr > current)
                return -1;
            if (nr < current)
                return 1;
            else
                return 0;
        }
    }
}
