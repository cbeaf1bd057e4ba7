/*
 * Handles the conduit variant whose only extra attribute is Srednica with an optional NilReason.
 * The constructor lets the base read the shared data, then takes Srednica from the matching child
 * and logs a catalogue error for any child name outside the accepted set. CheckConstraints adds a
 * presence rule and a positivity rule to the base results. ToXml renames one descendant of the
 * base-built element and appends Srednica to it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GESUT.Interface;
using Schema;

namespace SytaVio.GESUT
{
    public class GES_PrzewodNiezidentyfikowany : GES_Przewod, IPrzewodZeSrednica
    {
        private int? _srednica;

        public int? Srednica
        {
            get { return _srednica; }
            set { _srednica = value; }
        }

        /// <summary>
        /// Set through ref while parsing. It suppresses the number in Label and, even without a
        /// value, satisfies the presence check.
        /// </summary>
        private NilReason? _srednica_nilReason;

        public NilReason? Srednica_nilReason
        {
            get { return _srednica_nilReason; }
            set { _srednica_nilReason = value; }
        }


        /// <summary>
        /// Adds the diameter to a fixed StringTable prefix only when a value is present and no
        /// NilReason is set. For example, Srednica = 90 gives the prefix followed by "90", and a
        /// NilReason leaves the bare prefix.
        /// </summary>
        public override string Label
        {
            get
            {
                string label = StringTable.dK();
                if (!_srednica_nilReason.HasValue && Srednica.HasValue)
                {
                    label += Srednica.ToString();
                }

                return label;
            }
        }

        /// <summary>
        /// Runs after the base constructor. Only element children are examined, and names in the
        /// empty cases are accepted without being read here.
        /// </summary>
        public GES_PrzewodNiezidentyfikowany(XmlElement xmlElement) : base(xmlElement)
        {
            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string nodeName = node.Name;
                switch (nodeName)
                {
                    case var _ when nodeName == StringTable.Hj():
                        break;

                    case var _ when nodeName == StringTable.iS():
                        break;
                    case var _ when nodeName == StringTable.JW():
                        break;
                    case var _ when nodeName == StringTable.Jw():
                        break;
                    case var _ when nodeName == StringTable.JX():
                        break;
                    case var _ when nodeName == StringTable.jZ():
                        break;
                    case var _ when nodeName == StringTable.jz():
                        break;
                    case var _ when nodeName == StringTable.KA():
                        break;
                    case var _ when nodeName == StringTable.Ka():
                        break;
                    case var _ when nodeName == StringTable.KB():
                        break;
                    case var _ when nodeName == StringTable.Kb():
                        break;
                    case var _ when nodeName == StringTable.KC():
                        break;
                    case var _ when nodeName == StringTable.Kc():
                        break;
                    case var _ when nodeName == StringTable.KD():
                        break;
                    case var _ when nodeName == StringTable.Kd():
                        break;
                    case var _ when nodeName == StringTable.Fs():
                        break;
                    case var _ when nodeName == StringTable.KE():
                        break;
                    case var _ when nodeName == StringTable.Ke():
                        break;
                    case var _ when nodeName == StringTable.le():
                        break;
                    case var _ when nodeName == StringTable.lo():
                        break;
                    case var _ when nodeName == StringTable.lP():
                        break;
                    case var _ when nodeName == StringTable.lp():
                        break;
                    // The NilReason field and bledy are passed by ref so the helper can record a
                    // nil reason or a parse error alongside the value.
                    case var _ when nodeName == StringTable.lJ():
                        Srednica = node.GetIntFromXml(ref _srednica_nilReason, ref bledy);
                        break;
                    // Any child name not listed above adds catalogue error 316000 naming that
                    // node; later children are still processed.
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(316000), this, StringTable.RV(), node.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Collects base errors first, then this class's two checks, in a new list that the caller
        /// receives.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            CheckErrorPustaSrednica(bledy);
            CheckErrorSrednica(bledy);
            return bledy;
        }

        /// <summary>
        /// Returns a 316001 Blad when Srednica has neither a value nor a NilReason, and appends it
        /// when a list is given.
        /// </summary>
        protected Blad CheckErrorPustaSrednica(IList<Blad> bledy = null)
        {
            if (!_srednica.HasValue &&
                !_srednica_nilReason.HasValue)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(316001), this, StringTable.ln(), StringTable.CachedString51());

                if (bledy != null)
                    bledy.Add(blad);
                return blad;
            }

            return null;
        }
        /// <summary>
        /// A present value of zero or less, such as 0 or -3, yields 316002. A null value is not
        /// range-checked.
        /// </summary>
        protected Blad CheckErrorSrednica(IList<Blad> bledy = null)
        {
            if (_srednica != null &&
                _srednica <= 0)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(316002), this, StringTable.ln(), Srednica.ToString());

                if (bledy != null)
                    bledy.Add(blad);
                return blad;
            }

            return null;
        }

        /// <summary>
        /// Finds the first descendant with the given tag and renames it. Srednica and its NilReason
        /// are appended without a presence test. The root built by the base is returned.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement przewodNieZidentyfikowany = (XmlElement) xmlElement.GetElementsByTagName(StringTable.lr())[0];

            przewodNieZidentyfikowany = przewodNieZidentyfikowany.RenameNode(StringTable.CachedString100(), StringTable.CachedString5());
            przewodNieZidentyfikowany.AppendXmlElement(StringTable.lJ(), Srednica, null, null, null, null, Srednica_nilReason);

            return xmlElement;
        }
    }
}
