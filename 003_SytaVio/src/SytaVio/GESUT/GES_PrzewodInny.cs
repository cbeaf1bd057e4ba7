/*
 * Holds the only field GES_PrzewodInny adds to GES_Przewod: Srednica with its NilReason. The
 * constructor follows the base parse, reads that one child, skips a fixed set of names and logs
 * any other child as catalogue error 314000. CheckConstraints adds an emptiness check and a value
 * check to the base errors. ToXml renames one element of the base output and appends Srednica to
 * it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GESUT.Interface;
using Schema;

namespace SytaVio.GESUT
{
    public class GES_PrzewodInny : GES_Przewod, IPrzewodZeSrednica
    {
        int? _srednica;

        public int? Srednica
        {
            get
            {
                return _srednica;
            }
            set
            {
                _srednica = value;
            }
        }

        /// <summary>
        /// When set, Srednica counts as deliberately absent for Label and CheckErrorPustaSrednica.
        /// </summary>
        NilReason? _srednica_nilReason;
        public NilReason? Srednica_nilReason
        {
            get
            {
                return _srednica_nilReason;
            }
            set
            {
                _srednica_nilReason = value;
            }
        }

        /// <summary>
        /// Adds Srednica to the fixed prefix only when it has a value and no nil reason; otherwise
        /// the label is the prefix alone.
        /// </summary>
        public override string Label
        {
            get
            {
                string ret = StringTable.Rp();
                if (!_srednica_nilReason.HasValue && Srednica.HasValue) ret += Srednica.ToString();
                return ret;
            }
        }

        /// <summary>
        /// The base constructor parses first; this loop reads only Srednica from the element's
        /// children.
        /// </summary>
        public GES_PrzewodInny(XmlElement xmlElement) : base(xmlElement)
        {
            foreach (XmlElement item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = item.Name;
                // Children with these names are skipped here without error; anything else except
                // Srednica is logged as 314000.
                if (name == StringTable.Hj() || name == StringTable.iS() || name == StringTable.JW() || name == StringTable.Jw()
                    || name == StringTable.JX() || name == StringTable.jZ() || name == StringTable.jz() || name == StringTable.KA()
                    || name == StringTable.Ka() || name == StringTable.KB() || name == StringTable.Kb() || name == StringTable.KC()
                    || name == StringTable.Kc() || name == StringTable.KD() || name == StringTable.Kd() || name == StringTable.Fs()
                    || name == StringTable.KE() || name == StringTable.Ke() || name == StringTable.le() || name == StringTable.lo()
                    || name == StringTable.lP() || name == StringTable.lp())
                    continue;

                // Parse problems for Srednica are added to bledy.
                if (name == StringTable.lJ())
                    _srednica = item.GetIntFromXml(out _srednica_nilReason, ref bledy);
                else
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(314000), this, StringTable.RQ(), item.Name));
            }
        }
        /// <summary>
        /// Base errors come first, then the emptiness check and the value check, which together add
        /// at most two entries.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> errors = new List<Blad>();
            errors.AddRange(base.CheckConstraints(xml));

            CheckErrorPustaSrednica(errors);
            CheckErrorWartosciSrednicy(errors);

            return errors;
        }

        /// <summary>
        /// Fails with 314001 only when there is neither a value nor a nil reason.
        /// </summary>
        protected Blad CheckErrorPustaSrednica(IList<Blad> bledy = null)
        {
            if (_srednica == null && !_srednica_nilReason.HasValue)
            {
                Blad bladPrzewod = new Blad(KatalogBledow.BladKatalogowy(314001), this, StringTable.ln(), StringTable.CachedString51());

                if (bledy != null)
                    bledy.Add(bladPrzewod);
                return bladPrzewod;
            }
            return null;
        }

        /// <summary>
        /// A diameter of zero or less, such as 0, fails with 314002; an unset value passes this
        /// check.
        /// </summary>
        protected Blad CheckErrorWartosciSrednicy(IList<Blad> bledy = null)
        {
            if (_srednica.HasValue && _srednica <= 0)
            {
                Blad bladPrzewod = new Blad(KatalogBledow.BladKatalogowy(314002), this, StringTable.ln(), _srednica.ToString());
                if (bledy != null)
                    bledy.Add(bladPrzewod);
                return bladPrzewod;
            }
            return null;
        }
        /// <summary>
        /// Takes the first descendant with the tag name StringTable.lr() and renames it, keeping
        /// RenameNode's result, before appending Srednica with its nil reason.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement xmlElementPrzewodyInne = (XmlElement)xmlElement.GetElementsByTagName(StringTable.lr())[0];
            xmlElementPrzewodyInne = xmlElementPrzewodyInne.RenameNode(StringTable.CachedString101(), StringTable.CachedString5());

            xmlElementPrzewodyInne.AppendXmlElement(StringTable.lJ(), _srednica, nilReason: _srednica_nilReason);

            return xmlElement;
        }
    }
}
