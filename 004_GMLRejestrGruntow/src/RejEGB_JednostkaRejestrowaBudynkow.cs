/*
 * Presents an EGB_JednostkaRejestrowaBudynkow as attributes for a grid: the identifier, a short
 * form made by ToString, a number parsed from that short form, the linked obręb, and the linked
 * JRG units as text. ToString is the hub, because Numer and CompareTo both strip "B" from its
 * result and read the rest as an integer. Sorting and the Numer column therefore follow the same
 * rule. The explicit cast turns null into null, while the constructor stores whatever it is given.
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
    public class RejEGB_JednostkaRejestrowaBudynkow : RejFeatureMember
    {
        /// <summary>
        /// Wrapped unit; when it is null, IdJednostkiRejestrowej gives null and ToString gives an
        /// empty string.
        /// </summary>
        public EGB_JednostkaRejestrowaBudynkow eGB_JednostkaRejestrowaBudynkow;

        /// <summary>
        /// Wskazuje element w bazie danych
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember
        {
            get
            {
                return eGB_JednostkaRejestrowaBudynkow;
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
                // Replace removes every "B", not only a leading one; example: short form "B12"
                // becomes "12" and gives 12, while an empty short form or one with other
                // characters fails TryParse and gives null.
                int nr = 0;
                if (!int.TryParse(ToString().Replace("B", ""), out nr))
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
                return eGB_JednostkaRejestrowaBudynkow?.IdJednostkiRejestrowej;
            }
        }

        [Browsable(true), DisplayIndex(13),
            Category("Atrybuty"),
            DisplayName("Obręb"),
            Description("Obręb ewidencyjny związany z JRB"),
            ColumnWidth(150)]
        public string LokalizacjaJRB
        {
            get
            {
                // Null when there is no wrapped unit or it has no linked obręb; otherwise the
                // obręb is converted through the explicit cast and shown by its ToString text.
                if (eGB_JednostkaRejestrowaBudynkow?.LokalizacjaJRB != null)
                    return ((RejEGB_ObrebEwidencyjny)eGB_JednostkaRejestrowaBudynkow?.LokalizacjaJRB)?.ToString();
                return null;
            }
        }

        [Browsable(true), DisplayIndex(14),
            Category("Atrybuty"),
            DisplayName("JRG związana z JRB"),
            Description("Powiązana jednostka rejestrowa gruntów"),
            ColumnWidth(80)]
        public string JRGZwiazanaZJRB
        {
            get
            {
                // Each linked JRG goes through the explicit cast to
                // RejEGB_JednostkaRejestrowaGruntow, so it is shown in that class's short ToString
                // form, and the results are joined with "; ".
                return string.Join("; ", eGB_JednostkaRejestrowaBudynkow?.JRGZwiazanaZJRB?.ConvertAll(x => ((RejEGB_JednostkaRejestrowaGruntow)x)?.ToString()));
            }
        }

        public static explicit operator RejEGB_JednostkaRejestrowaBudynkow(EGB_JednostkaRejestrowaBudynkow eGB_JednostkaRejestrowaBudynkow)
        {
            if (eGB_JednostkaRejestrowaBudynkow == null)
                return null;
            return new RejEGB_JednostkaRejestrowaBudynkow(eGB_JednostkaRejestrowaBudynkow);
        }

        public RejEGB_JednostkaRejestrowaBudynkow(EGB_JednostkaRejestrowaBudynkow eGB_JednostkaRejestrowaBudynkow)
        {
            this.eGB_JednostkaRejestrowaBudynkow = eGB_JednostkaRejestrowaBudynkow;
        }

        public override string ToString()
        {
            if (eGB_JednostkaRejestrowaBudynkow != null)
            {
                string idJednoski = eGB_JednostkaRejestrowaBudynkow.IdJednostkiRejestrowej;
                // IndexOf gives -1 when there is no dot, and Substring(0, Length) then keeps the
                // whole string, so each step drops at most one leading dot-separated segment;
                // example: "a.b.B12" becomes "b.B12", then "B12", and "x.B12" also ends as "B12"
                // because the second step finds no dot.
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
            // Compares by the numbers left after removing "B" from both short forms; the other
            // object's ToString must give such a form or int.Parse throws FormatException. Order
            // is ascending: this 3 against other 12 gives -1.
            int nr = int.Parse(o.ToString().Replace("B", ""));
            int current = int.Parse(ToString().Replace("B", ""));
            if (nr > current)
                return -1;
            if (nr < current)
                return 1;
            else
                return 0;
        }

    }
}
