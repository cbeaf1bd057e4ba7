/*
 * Holds the two fields GES_PrzewodGazowy adds to GES_Przewod: Srednica and a GES_TypGaz value,
 * each paired with a NilReason. The constructor follows the base parse, reads only these two
 * children, skips a fixed set of names and logs any other child as catalogue error 311000.
 * CheckConstraints appends the base errors and then three rule checks; each check returns its Blad
 * or null and adds it to a list when one is given. ToXml renames one element of the base output
 * and appends both fields to it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio.GESUT.Interface;
using Schema;

namespace SytaVio.GESUT
{
    public class GES_PrzewodGazowy : GES_Przewod, IPrzewodZeSrednica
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
        /// A set nil reason marks Srednica as deliberately absent. In that case Label omits the
        /// number and CheckErrorPustaSrednica does not report it as empty.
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
        GES_TypGaz? _typGaz;

        public GES_TypGaz? TypGaz
        {
            get
            {
                return _typGaz;
            }
            set
            {
                _typGaz = value;
            }
        }

        NilReason? _typGaz_nilReason;

        public NilReason? TypGaz_nilReason
        {
            get
            {
                return _typGaz_nilReason;
            }
            set
            {
                _typGaz_nilReason = value;
            }
        }

        /// <summary>
        /// Appends Srednica to a fixed prefix only when it has a value and no nil reason. For
        /// example, 110 gives the prefix followed by "110".
        /// </summary>
        public override string Label
        {
            get
            {
                string ret = StringTable.Rn();
                if (!_srednica_nilReason.HasValue && Srednica.HasValue) ret += Srednica.ToString();
                return ret;
            }
        }

        /// <summary>
        /// Runs after the base constructor has parsed the same element.
        /// </summary>
        public GES_PrzewodGazowy(XmlElement xmlElement) : base(xmlElement)
        {
            foreach (XmlElement item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                string name = item.Name;
                // These children are skipped without error here. Any name not listed and not
                // matched below is logged as 311000.
                if (name == StringTable.Hj() || name == StringTable.iS() || name == StringTable.JW() || name == StringTable.Jw()
                    || name == StringTable.JX() || name == StringTable.jZ() || name == StringTable.jz() || name == StringTable.KA()
                    || name == StringTable.Ka() || name == StringTable.KB() || name == StringTable.Kb() || name == StringTable.KC()
                    || name == StringTable.Kc() || name == StringTable.KD() || name == StringTable.Kd() || name == StringTable.Fs()
                    || name == StringTable.KE() || name == StringTable.Ke() || name == StringTable.le() || name == StringTable.lo()
                    || name == StringTable.lP() || name == StringTable.lp())
                    continue;

                // The enum parse receives catalogue code 311001 and this object for its error
                // reporting; other parse problems for both fields go into bledy.
                if (name == StringTable.lJ())
                    _srednica = item.GetIntFromXml(out _srednica_nilReason, ref bledy);
                else if (name == StringTable.RO())
                    _typGaz = item.GetEnumByNameFromXml<GES_TypGaz>(out _typGaz_nilReason, ref bledy, 311001, this, StringTable.Ro());
                else
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(311000), this, StringTable.RP(), item.Name));
            }
        }

        /// <summary>
        /// Runs the base checks, then the empty checks, then the value check. At most three entries
        /// are added beyond the base errors.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> errors = new List<Blad>();
            errors.AddRange(base.CheckConstraints(xml));

            CheckErrorPustaSrednica(errors);
            CheckErrorPustyTypGaz(errors);
            CheckErrorWartosciSrednicy(errors);

            return errors;
        }

        /// <summary>
        /// Reports TypGaz as empty only when there is neither a value nor a nil reason.
        /// </summary>
        protected Blad CheckErrorPustyTypGaz(IList<Blad> bledy = null)
        {
            if (TypGaz == null && !_typGaz_nilReason.HasValue)
            {
                Blad bladPrzewód = new Blad(KatalogBledow.BladKatalogowy(311003), this, StringTable.Ro(), StringTable.CachedString51());

                if (bledy != null)
                    bledy.Add(bladPrzewód);
                return bladPrzewód;
            }
            return null;
        }
        /// <summary>
        /// Missing Srednica without a nil reason yields 311002; a value with a nil reason does not
        /// trigger this check.
        /// </summary>
        protected Blad CheckErrorPustaSrednica(IList<Blad> bledy = null)
        {
            if (_srednica == null && !_srednica_nilReason.HasValue)
            {
                Blad bladPrzewód = new Blad(KatalogBledow.BladKatalogowy(311002), this, StringTable.ln(), StringTable.CachedString51());

                if (bledy != null)
                    bledy.Add(bladPrzewód);
                return bladPrzewód;
            }
            return null;
        }
        /// <summary>
        /// Rejects zero and negative diameters, for example 0 or -5; an unset Srednica passes this
        /// check.
        /// </summary>
        protected Blad CheckErrorWartosciSrednicy(IList<Blad> bledy = null)
        {
            if (_srednica.HasValue && _srednica <= 0)
            {
                Blad bladPrzewod = new Blad(KatalogBledow.BladKatalogowy(311004), this, StringTable.ln(), _srednica.ToString());
                if (bledy != null)
                    bledy.Add(bladPrzewod);
                return bladPrzewod;
            }
            return null;
        }

        /// <summary>
        /// Works the same way as the other conductor types, using its own name for the renamed
        /// element.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // Takes the first descendant with this tag name. RenameNode's result is kept so that
            // the appends below land in the renamed element.
            XmlElement xmlElementPrzewodyInne = (XmlElement)xmlElement.GetElementsByTagName(StringTable.lr())[0];
            xmlElementPrzewodyInne = xmlElementPrzewodyInne.RenameNode(StringTable.CachedString96(), StringTable.CachedString5());

            // Srednica is written before TypGaz, and both appends are called whether or not the
            // values are set.
            xmlElementPrzewodyInne.AppendXmlElement(StringTable.lJ(), _srednica, nilReason: _srednica_nilReason);
            xmlElementPrzewodyInne.AppendXmlElement(StringTable.RO(), Dictionaries.GetName(_typGaz), nilReason: _typGaz_nilReason);

            return xmlElement;
        }
    }
}
